/*
 * Drives an ally that, on each physics step, scales its health bar and finds the nearest object
 * tagged Enemy. It then chases that enemy, attacks it, or falls back to following the Figher
 * player and idles once close. An attack plays a clip and, through the impacted and soundplayed
 * flags, damages the target's Mob once at 90 percent of the clip and plays a sound once at 10
 * percent. When health reaches zero the bot stops its NavMeshAgent, plays its death clip and
 * destroys itself near the clip's end.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class Bot : MonoBehaviour
{
    // Start is called before the first frame update

    public float speed;
    /// <summary>
    /// Distance to the nearest enemy below which the bot attacks instead of chasing.
    /// </summary>
    public float range;
    /// <summary>
    /// When no enemy is being pursued, the bot idles if the player is closer than this and
    /// otherwise runs toward the player.
    /// </summary>
    public float range2;
    /// <summary>
    /// Distance to the nearest enemy below which the bot notices and engages it.
    /// </summary>
    public int rangeOfTheView;
    public float maxHealth;


    public AnimationClip run;
    public AnimationClip idle;
    public AnimationClip dead;
    public AnimationClip attackClip;
    /// <summary>
    /// True once the current attack clip has dealt its damage; it blocks a second hit until the
    /// clip stops playing.
    /// </summary>
    public bool impacted;
    public float health;
    public int attackStrenght;
    public GameObject opponent;
    public GameObject OverMenu;
    public Image Canbar;
    public Canvas CanbarArka;
    public float healthPercentage;
    public AudioClip AtakSesi;
    public bool soundplayed;
    public Figher player;
    public GameObject blood;
    public Vector3 kan;

    Vector3 destination;

    NavMeshAgent agent;

    /// <summary>
    /// Health starts full, and the player is looked up now and again 0.1 s later through Takip,
    /// with the later result replacing the first.
    /// </summary>
    void Start()
    {



        //Başlarken karakteri bul

        player = FindObjectOfType<Figher>();

        Invoke("Takip", 0.1f);

        health = maxHealth;
        soundplayed = false;

        agent = GetComponent<NavMeshAgent>();
        destination = agent.destination;
    }

    public void Takip()
    {
        player = FindObjectOfType<Figher>();
    }
    /// <summary>
    /// Compares squared distances, which rank candidates the same way as real distances without a
    /// square root; with no tagged objects it returns null, and on a tie the first one found is
    /// kept.
    /// </summary>
    GameObject FindClosestEnemy()
    {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Enemy");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in gos)
        {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;
            }
        }
        return closest;
    }





    private void FixedUpdate()
    {

        // ! HEALTH BAR !
        if ((Canbar != null) && (CanbarArka != null))
        {

            // Fraction of health left, e.g. 30 of 120 gives 0.25, used as the bar's horizontal
            // scale.
            healthPercentage = health / maxHealth;
            Canbar.rectTransform.localScale =
            new Vector3(healthPercentage, 1, 1);
            Canbar.transform.LookAt(Camera.main.transform.position);

        }

        // ! HEALTH BAR DONE !


        // A dead bot takes this branch too, so it dies even when no enemy is left.
        if (FindClosestEnemy() != null || isDead())
        {
            // Because the reset happens here and not in attack, a new hit and sound become
            // possible only after the attack clip has finished.
            if (GetComponent<Animation>().IsPlaying(attackClip.name) == false)
            {
                impacted = false;
                soundplayed = false;
            }

            if (!isDead())
            {



                if (!inRange() && seePlayer())
                {
                    chase();
                }


                else if (seePlayer() == false)
                {



                    // seePlayer was false, so the enemy is at least rangeOfTheView away; at
                    // exactly that distance neither player-follow branch runs.
                    if (Distance(transform.position, FindClosestEnemy().transform.position) > rangeOfTheView)
                    {


                        if (Distance(transform.position, player.transform.position) < range2)
                        {

                            GetComponent<Animation>().CrossFade(idle.name);


                        }
                        else
                        {
                            // player baksın
                            Vector3 destinationVec = new Vector3(player.transform.position.x, transform.position.y, player.transform.position.z);
                            transform.LookAt(destinationVec);
                            destination = player.transform.position;
                            agent.destination = destination;
                            GetComponent<Animation>().CrossFade(run.name);
                        }


                    }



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

        else
        {
            // With no enemy left, the bot follows the player the same way as when the enemy is out
            // of view.
            if (Distance(transform.position, player.transform.position) < range2)
            {

                GetComponent<Animation>().CrossFade(idle.name);


            }
            else
            {
                // player baksın
                Vector3 destinationVec = new Vector3(player.transform.position.x, transform.position.y, player.transform.position.z);
                transform.LookAt(destinationVec);
                destination = player.transform.position;
                agent.destination = destination;
                GetComponent<Animation>().CrossFade(run.name);
            }
        }








    }


    bool inRange()
    {
        if (Distance(transform.position, FindClosestEnemy().transform.position) < range)
            return true;
        else
            return false;
    }


    bool seePlayer()
    {
        if (Distance(transform.position, FindClosestEnemy().transform.position) < rangeOfTheView)
            return true;
        else
            return false;

    }

    public void getHit(int damage)
    {

        health = health - damage;

        // Clamps overkill, e.g. 10 health taking 25 damage gives 0 rather than -15, so the bar
        // never gets a negative scale.
        if (health < 0)
        {
            health = 0;
        }

        KanAksin();



    }

    void chase()
    {
        Vector3 destinationVec = new Vector3(FindClosestEnemy().transform.position.x, transform.position.y, FindClosestEnemy().transform.position.z);
        transform.LookAt(destinationVec);
        destination = FindClosestEnemy().transform.position;
        agent.destination = destination;

        // !RUN ANIMATION!

        GetComponent<Animation>().CrossFade(run.name);
    }


    public bool isDead()
    {

        if (health <= 0)
        {
            return true;
        }

        else
            return false;

    }

    /// <summary>
    /// Runs on every physics step while the bot is dead. Once the death clip's time passes 90
    /// percent of its length, it freezes time and shows the menu and ads only if OverMenu is set,
    /// then destroys the bot in either case.
    /// </summary>
    void dieMethod()
    {

        // DIE ANIMATION //

        // Stop
        agent.isStopped = true;

        // Play die animation
        GetComponent<Animation>().Play(dead.name);

        if (GetComponent<Animation>()[dead.name].time > GetComponent<Animation>()[dead.name].length * 0.9 && gameObject != null)
        {
            if (OverMenu != null)
            {
                Time.timeScale = 0f;
                OverMenu.SetActive(true);
                ReklamScript.InsterstitialGoster();
                ReklamScript.BannerGoster();
            }
            else
            { }

            // Delete gameObj

            Destroy(gameObject);
        }


    }

    // ATTACK METHOD //

    public void attack()
    {
        Vector3 destinationVec = new Vector3(FindClosestEnemy().transform.position.x, transform.position.y, FindClosestEnemy().transform.position.z);
        transform.LookAt(destinationVec);

        // ATTACK ANIMATION //

        GetComponent<Animation>().Play(attackClip.name);

        FindClosestEnemy().GetComponent<Mob>().opponent = gameObject;

        // 90 percentile 

        if (GetComponent<Animation>()[attackClip.name].time > GetComponent<Animation>()[attackClip.name].length * 0.9 && impacted == false)
        {
            // With a 1 second clip, damage lands once after 0.9 s and the sound plays once after
            // 0.1 s.
            impacted = true;
            FindClosestEnemy().GetComponent<Mob>().getHit(attackStrenght);

            // DAMAGE DONE in 90th percentile of animation time //
        }


        // AtakSesi 

        if (GetComponent<Animation>()[attackClip.name].time > GetComponent<Animation>()[attackClip.name].length * 0.1 && soundplayed == false && AtakSesi != null)
        {
            soundplayed = true;
            GetComponent<AudioSource>().PlayOneShot(AtakSesi);
        }


    }

    public void YanaKay()
    {


        // SimpleMove takes a speed in units per second and applies gravity, so this moves the bot
        // backward at one unit per second for this frame; it needs a CharacterController on the
        // object.
        GetComponent<CharacterController>().SimpleMove(transform.forward * -1);



    }

    public void KanAksin()
    {

        if (blood != null)
        {

            // A local offset of 0.1 right, about 0.83 up and 0.2 forward, turned into a world
            // position.
            kan = transform.TransformPoint(Vector3.up * 5 / 6 + Vector3.right * 1 / 10 +
            Vector3.forward * 10 / 50);

            // Blood Emitter Drop

            GameObject bloodPrefab = Instantiate(blood, kan, transform.rotation) as
            GameObject;
            Destroy(bloodPrefab, 1);
        }



    }

    void OnTriggerEnter(Collider other)
    {


        // Arrows are removed on contact whether they arrive as a trigger or as a solid collision,
        // through this method and OnCollisionEnter.
        if (other.gameObject.tag == "Arrow")
        {
            Destroy(other.gameObject);
        }







    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Arrow")
        {
            Destroy(other.gameObject);
        }

    }

    public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }













}
