/*
 * A coroutine started in Start spawns enemies forever. After a random wait it instantiates a
 * random prefab, gives it a random speed and places it at the left or right point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spawner : MonoBehaviour
{
    [SerializeField] private GameObject[] refer;
    GameObject spawned;
    [SerializeField] private Transform left;
     [SerializeField] private Transform right;
    int randindex;
    int randside;
    // Start is called before the first frame update
      void Start()
    {
        StartCoroutine(spawn());
    }
    IEnumerator spawn()
    {
        while(true)
        {
            // Integer Random.Range excludes its maximum, so the wait is 1–4 whole seconds and the
            // speed below is 4–9.
            yield return new WaitForSeconds(Random.Range(1,5));
            randindex=Random.Range(0,refer.Length);
            randside=Random.Range(0,2);
            spawned=Instantiate(refer[randindex]);
              spawned.GetComponent<enemy>().speed=Random.Range(4,10);
            if(randside==0)
            {
                spawned.transform.position=left.position;
            }
            else{
                spawned.transform.position=right.position;
                // Right-side enemies move left, for example 6 becomes -6, and are mirrored by the
                // negative x scale.
                spawned.GetComponent<enemy>().speed*=-1;
                spawned.transform.localScale=new Vector3(-1f,1f,1f);
            }
        }
    }

    // Update is called once per frame
   void  Update()
    {
        
    }
}
