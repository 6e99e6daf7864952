/*
 * Drives an enemy that always targets the Figher found in the scene. It moves with
 * CharacterController.SimpleMove rather than a NavMesh. The player reference is looked up in Start
 * and again 0.1 seconds later through Invoke("Takip"), so a Figher that appears after this object
 * starts is still picked up. Each physics step it chases, idles or attacks based on distance to
 * that Figher. Damage lands once per attack clip near its end. At zero health it plays its death
 * clip, adds experience and destroys itself.
 */
using UnityEngine;

public class Rehine : MonoBehaviour
{
    public float speed;
    public float range;
    public int rangeOfTheView;
    public CharacterController controller;
    public Figher player;
    public int maxHealth;
    public AnimationClip run;
    public AnimationClip idle;
    public AnimationClip dead;
    public AnimationClip attackClip;
    public bool impacted = false;
    public int health;
    public int attackStrenght; 



    // Start is called before the first frame update
    void Start()
    {
        health = maxHealth;
        player = FindObjectOfType<Figher>();
               // Invoke calls Takip by name, so renaming that method breaks the second lookup.
               Invoke("Takip", .1f);

    }
    void Takip()
    {
        player = FindObjectOfType<Figher>();

    }

    void FixedUpdate()
    {
        if (!GetComponent<Animation>().IsPlaying(attackClip.name))
        {
            impacted = false;
        }

        if (!isDead())
        {
            // For example, with range 2 and rangeOfTheView 12, a player 5 away is chased, one 15
            // away leaves it idle, and one 1 away is attacked.
            if (!inRange() && seePlayer())
            {
                chase();
            }
            else if (!seePlayer())
            {
                GetComponent<Animation>().CrossFade(idle.name);
            }
            else
            {
                attack();
            }
        }
        else
        {
            dieMethod();
        }
    }

    bool inRange()
    {
        if (Vector3.Distance(transform.position, player.gameObject.transform.position) < range)
        {
            return true;
        }
        return false;
    }

    bool seePlayer()
    {
        if (Vector3.Distance(transform.position, player.gameObject.transform.position) < rangeOfTheView)
        {
            return true;
        }
        return false;
    }

    public void getHit(int damage)
    {
        // Unlike Mob.getHit, this neither widens the view range nor spawns blood.
        health -= damage;
        if (health < 0)
        {
            health = 0;
        }
    }
    
    void chase()
    {
        var targetPostition = new Vector3  ( player.transform.position.x, 
                                       this.transform.position.y, 
                                       player.transform.position.z ) ;
        this.transform.LookAt( targetPostition ) ;
        // SimpleMove takes a speed in units per second and applies gravity itself, so speed sets
        // the walking pace.
        controller.SimpleMove(transform.forward * speed);
        GetComponent<Animation>().CrossFade(run.name);
    }

    public bool isDead()
    {
        if (health <= 0)
        {
            return true;
        }
        return false;
    }
    void dieMethod()
    {
        GetComponent<Animation>().Play(dead.name);
        // With a 3 second death clip, removal happens once it passes 2.7 seconds.
        if (GetComponent<Animation>()[dead.name].time > ((GetComponent<Animation>()[dead.name].length) * 0.9))
        {
            CanBari.experience++;
            if (gameObject != null)
            {
                Destroy(gameObject);
                // Destroy takes effect at the end of the frame; disabled now, no later physics
                // step of this frame counts the kill again.
                enabled = false;
            }
        }
    }

    public void attack() 
    {
            var targetPostition = new Vector3  ( player.transform.position.x, 
                                            this.transform.position.y, 
                                            player.transform.position.z ) ;
            this.transform.LookAt( targetPostition ) ;
            GetComponent<Animation>().Play(attackClip.name);
            // The hit lands when the clip passes 90% of its length; impacted stops further hits
            // until FixedUpdate sees the clip no longer playing.
            if (GetComponent<Animation>()[attackClip.name].time > ((GetComponent<Animation>()[attackClip.name].length) * 0.9) && !impacted)
            {
                impacted = true;

                player.gameObject.transform.GetComponent<Figher>().getHit(attackStrenght);
            }
        
    }
}
