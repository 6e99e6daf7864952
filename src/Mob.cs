/*
 * Drives an enemy that, every physics step, finds the nearest object tagged "Player" and picks one
 * of three actions. It chases that target over the NavMesh when the target is within view but
 * outside attack range, idles when the target is out of view, and attacks otherwise. Damage is
 * dealt once per play of the attack clip, near its end, through the target's Figher or Bot
 * component, chosen by the target's name; the impacted flag gates this. Incoming damage arrives
 * through getHit, from other code or from arrow hits. At zero health the death clip plays,
 * experience is added and the object is destroyed.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class Mob : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// Distance below which the mob attacks instead of chasing, measured with Distance from the
    /// mob's position to the target's.
    /// </summary>
    public float range;
    /// <summary>
    /// View distance; getHit adds 10 to it on every hit, so a struck mob notices its target from
    /// further away.
    /// </summary>
    public int rangeOfTheView;
    public int maxHealth;
    public AnimationClip run;
    public AnimationClip idle;
    public AnimationClip dead;
    public AnimationClip attackClip;
    /// <summary>
    /// True once the current play of the attack clip has dealt its damage; FixedUpdate clears it
    /// whenever the clip is not playing.
    /// </summary>
    public bool impacted = false;
    public int health;
    public int attackStrenght;
    public GameObject opponent;
    public GameObject blood;
    /// <summary>
    /// World position of the latest blood effect, set by KanAksin.
    /// </summary>
    public Vector3 kan;

    private Vector3 destination;
    private NavMeshAgent agent;

    public  int ArrowDamage;

    // Start is called before the first frame update
    void Start()
    {
        // Base arrow damage is 95 when "Yay1" holds 1, else 160; a second stored flag of 1 adds
        // 50, so for example 95 becomes 145.
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Yay1")==1)
        {
            ArrowDamage = 95;
        }
        else
        {
            ArrowDamage = 160;
        }
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Osman")==1)
        {
            ArrowDamage += 50;
        }
        else
        {

        }
        agent = GetComponent<NavMeshAgent>();
        destination = agent.destination;
        // Health always starts at maxHealth, whatever health was set to in the inspector.
        health = maxHealth;
    }


    /// <summary>
    /// Compares squared distances, which keeps the same order without a square root; for targets 3
    /// and 4 units away it compares 9 and 16 and picks the first. Returns null when nothing is
    /// tagged "Player".
    /// </summary>
    GameObject FindClosestEnemy() { // for finding closest by tag without knowing where it is
        GameObject[] gos = GameObject.FindGameObjectsWithTag("Player");
        var closest = (GameObject)null;
        var distance = Mathf.Infinity;
        var position = transform.position;
        foreach (var go in gos)
        {
            var diff = go.transform.position - position;
            var curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;
            }
        }
        return closest;
    }

    void FixedUpdate()
    {
      
            // Every helper below calls FindClosestEnemy again and dereferences the result, so all
            // AI work is skipped when no target exists.
            if (FindClosestEnemy() != null)
            {
                if (!GetComponent<Animation>().IsPlaying(attackClip.name))
                {
                    impacted = false;
                }

                if (!isDead())
                {
                    // For example, with range 2 and rangeOfTheView 15, a target 10 away is chased,
                    // one 20 away leaves the mob idle, and one 1 away is attacked.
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
      


    }

    bool inRange()
    {
        if (Distance(transform.position, FindClosestEnemy().transform.position) < range)
        {
            return true;
        }
        return false;
    }

    bool seePlayer()
    {
        if (Distance(transform.position, FindClosestEnemy().transform.position) < rangeOfTheView)
        {
            return true;
        }
        return false;
    }

    public void getHit(int damage)
    {
        rangeOfTheView += 10;
        health -= damage;
        // Clamped at zero, so isDead turns true on any lethal hit.
        if (health < 0)
        {
            health = 0;
        }
        KanAksin();
    }
    
    void chase()
    {
        // The target's height is replaced by the mob's own, so LookAt turns the mob only around
        // its vertical axis.
        var targetPostition = new Vector3  (FindClosestEnemy().transform.position.x, 
                                       this.transform.position.y, 
                                       FindClosestEnemy().transform.position.z ) ;
        this.transform.LookAt( targetPostition ) ;
        destination = FindClosestEnemy().transform.position;


        agent.destination = destination;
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
        // Untagging means searches by its former tag no longer return the dying mob.
        agent.isStopped = true;
        this.transform.tag = "Untagged";
        GetComponent<Animation>().Play(dead.name);
        // Removal waits until the death clip passes 90% of its length; with a 2 second clip that
        // is after 1.8 seconds.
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
        // The target's name selects its component: "Player" uses Figher and "Karakter" uses Bot;
        // the two branches are otherwise the same.
        if (FindClosestEnemy().name=="Player")
        {
            var targetPostition = new Vector3  (FindClosestEnemy().transform.position.x, 
                                            this.transform.position.y, 
                                            FindClosestEnemy().transform.position.z ) ;
            this.transform.LookAt( targetPostition ) ;
            GetComponent<Animation>().Play(attackClip.name);
            FindClosestEnemy().transform.GetComponent<Figher>().opponent = this.gameObject;

            // Damage lands once, when the clip passes 90% of its length; impacted blocks repeats
            // until the clip stops playing.
            if (GetComponent<Animation>()[attackClip.name].time > ((GetComponent<Animation>()[attackClip.name].length) * 0.9) && !impacted)
            {
                impacted = true;

                FindClosestEnemy().transform.GetComponent<Figher>().getHit(attackStrenght);
            }
        }
        if (FindClosestEnemy().name=="Karakter")
        {
            var targetPostition = new Vector3  (FindClosestEnemy().transform.position.x, 
                                            this.transform.position.y, 
                                            FindClosestEnemy().transform.position.z ) ;
            this.transform.LookAt( targetPostition ) ;
            GetComponent<Animation>().Play(attackClip.name);
            FindClosestEnemy().transform.GetComponent<Bot>().opponent = this.gameObject;

            if (GetComponent<Animation>()[attackClip.name].time > ((GetComponent<Animation>()[attackClip.name].length) * 0.9) && !impacted)
            {
                impacted = true;

                FindClosestEnemy().transform.GetComponent<Bot>().getHit(attackStrenght);
            }
        }

    }

    public static float Distance(Vector3 a, Vector3 b) //Static float adında fonksiyon oluşturduk.Sonra içerisine bizden değer alacak.
    {
        return (a - b).magnitude; //İki pozisyon arasındaki mesafenin büyüklüğü/uzunluğunu return ettik.
    }
    public void KanAksin()
    {
        // The local offset (about 0.83 up, 0.1 right, 0.4 forward) is turned into world space, so
        // it follows the mob's rotation and scale.
        kan = transform.TransformPoint((Vector3.up * 5f / 6) + (Vector3.right * 10 / 100) + (Vector3.forward * 10 / 25));
         GameObject b = Instantiate(blood, kan, transform.rotation);
        // Each blood effect is removed after one second.
        Destroy(b, 1f);
    }

    private void OnCollisionEnter(Collision collision)
    {
        // getHit already calls KanAksin, so each arrow collision spawns two blood effects.
        if (collision.gameObject.tag == "Arrow")
        {
            getHit(ArrowDamage);
            KanAksin();

        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Arrow")
        {
            getHit(ArrowDamage);
            KanAksin();
        }
    }

}
