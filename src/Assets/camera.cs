/*
 * Makes this object follow the tagged player horizontally, after that frame's movement, while
 * keeping its own y and z.
 */
using UnityEngine;

public class camera : MonoBehaviour
{
    Vector3 temp;
    Transform player;
    string playerTag="Player";
    [SerializeField] private float maxX;
    [SerializeField] private float minX;
    // Start is called before the first frame update
      void Start()
    {
        player=GameObject.FindWithTag(playerTag).transform;
        maxX = 25f;
        minX = -25f;
        Debug.Log("index slected : "+ gamemanager.instance.Index);
       
    }

   void LateUpdate(){
       if(player==null){
           return;
       }
   
       temp=transform.position;
      
      
       temp.x = player.position.x;
       // Start replaces the serialized limits with -25 and 25. The check is exclusive, so once the
       // player passes either limit the camera holds its last position.
       if(temp.x>minX&&temp.x<maxX){
           transform.position=temp;
       }
   }
}
