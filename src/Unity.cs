/*
 * Moves a rigidbody character relative to the camera from JoystickMove input. Update records a
 * jump key press in ziplama, and FixedUpdate uses and clears it. Each physics step turns the body
 * toward the desired direction, moves it along its own facing, can sprint at double speed, and
 * feeds the animator. OnGround allows a jump only when vertical speed is small and a short ray
 * finds ground.
 */
using UnityEngine;
using GeekGame.Input;

public class Unity : MonoBehaviour {
    public Transform cam;
    private Rigidbody rb;
    private Animator anim;
    // Set in Update, where a key press is seen, and used by the next physics step.
    private bool ziplama;


    public float movementSpeed = 15f;
    public float rotationSpeed = 45f;
    public float jumpSpeed = 7f;

    // Use this for initialization
    void Start () {
        rb = GetComponent<Rigidbody>();
        anim = GetComponent<Animator>();

    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            ziplama = true;
        }
	}

    private void FixedUpdate()
    {
        Vector3 forward = transform.forward;
        // The local speed starts at zero, so with no stick input the character does not move.
        float movementSpeed = 0;

        if (JoystickMove.instance.V > 0)
        {

            forward = cam.forward;

            movementSpeed = this.movementSpeed;
        }
        else if (JoystickMove.instance.V < 0)
        {
            forward = -cam.forward;
            movementSpeed = this.movementSpeed;
        }

        if (JoystickMove.instance.H < 0)
        {
            // Horizontal input adds the camera's side vector, so a diagonal stick gives a diagonal
            // heading.
            forward -= cam.right;

            movementSpeed = this.movementSpeed;
        }
        else if (JoystickMove.instance.H > 0)
        {
            forward += cam.right;
            
            movementSpeed = this.movementSpeed;
        }



        

        if (Input.GetKey(KeyCode.LeftShift) || ThirdPersonController.Sprint)
        {

            movementSpeed *= 2;
        }

        // The heading is flattened so camera pitch does not affect turning.
        forward.y = 0;
        float angle = Vector3.Angle(transform.forward, forward);
        // The cross product's y is negative when the target lies to the left, making the angle
        // negative so the turn goes that way.
        float dir = Vector3.Cross(transform.forward, forward).y;

        if (dir < 0)
        { 
            angle *= -1;
        }

        // Turn rate grows with the angle: 90 degrees × 45 × 0.02 s gives 81 degrees in one step.
        // With no input, forward equals the current facing, so the angle is 0.
        transform.Rotate(0, Time.fixedDeltaTime * rotationSpeed * angle, 0);

        float offset = Time.fixedDeltaTime * movementSpeed;
        // Movement follows the current facing, not the target heading, so the character curves
        // while it turns.
        rb.MovePosition(transform.position + transform.forward * offset); 

        if (ziplama && OnGround())
        {
            
            rb.velocity = new Vector3(0, jumpSpeed, 0);
        }
        // Cleared every step, so a press made in the air is dropped rather than saved.
        ziplama = false;


        

        anim.SetFloat("MovementZ", offset);
        anim.SetFloat("MovementY", rb.velocity.y);
           
    }

    bool OnGround()
    {
        // Vertical speed above 1 counts as airborne without casting a ray.
        if(Mathf.Abs(rb.velocity.y) > 1.0f)
        {
            return false;
        }

        CapsuleCollider collider = GetComponent<CapsuleCollider>();
        Vector3 rayOrigin = transform.position + new Vector3(0, 0.1f, 0);
        // The capsule is disabled so the ray does not hit the character's own collider.
        collider.enabled = false;

        // The ray starts 0.1 above the pivot and reaches 0.25, so ground must be within 0.15 below
        // the pivot.
        if (Physics.Raycast(rayOrigin, -Vector3.up, 0.25f))
        {
            collider.enabled = true;
            return true;
        }

        collider.enabled = true;

        return false;
    }
}
