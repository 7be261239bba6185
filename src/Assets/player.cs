/*
 * Drives the player: each frame it reads horizontal input, moves the transform, sets facing and
 * the walk animation, and applies a jump impulse when grounded. Touching a ground-tagged object
 * re-enables jumping. Touching an enemy-tagged object, by collision or trigger, destroys the
 * player.
 */
using UnityEngine;

public class player : MonoBehaviour
{
    [SerializeField]private float moveForce = 10;
    [SerializeField]private float jumpForce = 11;
    private float movementX;
    private float movementY;
    private SpriteRenderer sprite;

    private string walk_animation = "walk";

    private bool is_grounded = true;
    private string ground = "ground";
    private string enemyTag = "enemy";
    Rigidbody2D body;
    Animator ani;
    private void Awake()
    {
        body = GetComponent<Rigidbody2D>();
        ani = GetComponent<Animator>();
        sprite = GetComponent<SpriteRenderer>();
    }
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        movePlayer();

        animate();
        jump();
    }
    private void FixedUpdate()
    {
    
    }

    private void movePlayer()
    {
        movementX = Input.GetAxisRaw("Horizontal");
        // Moves the transform directly rather than the rigidbody, so with moveForce 10 and full
        // input the player covers 10 units per second.
        transform.position+=new Vector3(movementX*moveForce,0f,0f)*Time.deltaTime;
    }

    private void animate()
    {
        if(movementX>0f)
        {
            sprite.flipX = false;
            ani.SetBool(walk_animation,true);
        }
        else if(movementX<0)
        {
            sprite.flipX = true;
            ani.SetBool(walk_animation, true);
            
        }
        else
        {
           // With zero input the last facing is kept and only the walk animation stops.
           ani.SetBool(walk_animation, false);
           
        }
    }
     void jump()
    {
        if(Input.GetButtonDown("Jump")&&is_grounded)
        {
            // Cleared before the impulse so that further presses in the air cannot stack jumps
            // until the next ground collision.
            is_grounded = false;
            Debug.Log("Jump");
            body.AddForce(new Vector2(0, jumpForce), ForceMode2D.Impulse);
        }
    }

    private  void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.CompareTag(ground))
        {
            is_grounded=true;
        }

        if(collision.gameObject.CompareTag(enemyTag))
            {
                Destroy(this.gameObject);
            }

        
    }

   void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag(enemyTag))
        {
        	Destroy(this.gameObject);
        }
        
    }
}
