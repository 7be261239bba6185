using UnityEngine;

public class collector : MonoBehaviour
{
    // Start is called before the first frame update
       void Start()
    {
        
    }

    // Update is called once per frame
   void  Update()
    {
        
    }
     void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("enemy"))
        {
        	Destroy(collision.gameObject);
        }
        
    }
}
