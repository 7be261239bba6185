using UnityEngine;

public class enemy : MonoBehaviour
{
    [HideInInspector] public float speed;
     Rigidbody2D body;
    private void Awake()
    {
        body = GetComponent<Rigidbody2D>();
    }
    // Start is called before the first frame update
      void Start()
    {
        
    }

    // Update is called once per frame
   void Update()
    {
       body.velocity = new Vector2(speed,body.velocity.y); 
    }
}
