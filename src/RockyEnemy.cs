using UnityEngine;

public class RockyEnemy : MonoBehaviour
{
    private CharacterController controller;
    public Transform dustPoint1;
    private float verticalVelocity;
    public float gravity = 30f;
    public float speed = .1f;
    private float facing;
    private Vector3 refInputs;
    private Vector3 offset;
    public float enemyDistance;
    private float seconds;
    public float attackDelay = 1f;
    private bool attack;
    public bool moving;
    public bool attacking;
    public ParticleSystem dust;
    private RockyEnemyDamage rocky;
    private Animator anim;
    private GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        controller = GetComponent<CharacterController>();
        anim = GetComponent<Animator>();
        rocky = GetComponent<RockyEnemyDamage>();
        
    }

    void Awake()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Looked up every frame; throws if no object is tagged Player.
        player = GameObject.FindGameObjectWithTag("Player");
        // Gravity accumulates every frame: at 30 and 60 fps it drops by 0.5 per frame.
        verticalVelocity -= gravity * Time.deltaTime;                   //srtting vertical velocity
        offset = (player.transform.position - transform.position);     //the distance the enemy is facing from the player
        Vector3 moveVector = Vector3.zero;      //vector position
        Vector3 moveDirection = Vector3.zero;   //being set to zero
        moveDirection = new Vector3(offset.x, 0, offset.z);     //rockys position donly turns on x and z positions allowing the head ot turn without turning direction
        moveVector = moveDirection;
        Vector3 targetPosition = moveVector;                        //puzzle is based upon him turning to the player and applying force in the end
        moveVector.y = verticalVelocity;                            //adding gravity at the end 
        enemyDistance = Vector3.Distance(player.transform.position, transform.position);        //getting distance from enemy to player
        // Chases only between 20 and 150 units; inside 20 it stops and may attack instead.
        if(enemyDistance < 150 && enemyDistance > 20 && !rocky.dead)                //if the enemy is a certiain distnace away from the player he follows them
        {
            transform.forward = targetPosition;             //setting enemy facing direction
            // speed is added per frame, not scaled by deltaTime: 0.1 at 60 fps is 6 units per
            // second.
            transform.position += transform.forward * speed;    //moving the enemy forward doing it this way because it has no need to turn sideways since it has no food
            moving = true;      //will trigger the animation to change state
        }
        else
        {
            moving = false;     //will stop the animation to change state
        }
        
        // attack is used up here, giving one attack per delay; attacking stays true until
        // FixedUpdate clears it.
        if(attack == true && enemyDistance < 20 && !rocky.dead)    //if the player is near the enemy and he can attack will trigger his attack animation
        {
            attacking = true;       //trigger animations to change state
            attack = false;         //stops animation
        }
        // Gravity moves the controller only while alive and in neither hit state.
        if(rocky.dead == false && rocky.hit1 == false && rocky.hit2 == false)
        {
            controller.Move(new Vector3(0, verticalVelocity, 0) * Time.deltaTime);      //moves character based upon the vectors and deltatime
        }


    }

    void FixedUpdate()
    {
        float last = seconds;
        seconds = Time.fixedTime;

        // True on the first fixed step that reaches a multiple of attackDelay; with 1 that is each
        // whole second.
        if(Mathf.Floor(seconds / attackDelay) > Mathf.Floor(last / attackDelay))          //checking to see if the attack delay has passed
        {
            attack = true;
            attacking = false;
        }

        // The animator gets flags set in Update only at the next fixed step.
        Animating(moving, attacking);

    }

    void Animating(bool moving, bool attacking)
    {
        anim.SetBool("IsWalking", moving);
        anim.SetBool("Attack", attacking);
    }

    public void dustSpread()
    {
        // Spawns dust only while layer 0 plays attack_001.
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("attack_001"))
        {
            // Moves the template first so the copy spawns at dustPoint1.
            dust.transform.position = dustPoint1.transform.position;  //dustspread
            Instantiate(dust);
        }
    }
}
