/*
 * Drives a character that follows the player and fights the nearest object tagged Enemy, running
 * its work in FixedUpdate. Each step updates a world-space health bar, then chooses an action.
 * With no enemy, it idles within range2 of the player or runs toward them. With an enemy, it
 * chases while the enemy is within rangeOfTheView but outside range, and attacks once within
 * range. When health reaches zero it plays the death clip, may pause the game and open OverMenu,
 * then destroys itself. Damage comes in through getHit, and attack calls the enemy's Mob.getHit.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kurt : MonoBehaviour
{

    public float speed;
    public float range;

    public float range2;
    public int rangeOfTheView;
    public CharacterController controller;
    public float maxHealth;
    public AnimationClip run;
    public AnimationClip idle;
    public AnimationClip dead;
    public AnimationClip attackClip;
    public bool impacted;
    public float health;
    public int attackStrenght;
    public GameObject player;
    public GameObject opponent;
    public GameObject OverMenu;

    public Image Canbar;
    public Canvas CanbarArka;
    public float healthPercentage;
    public AudioClip AtakSesi;

    public bool soundplayed;

    // Start is called before the first frame update
    void Start()
    {
        health = maxHealth;

        soundplayed = false;

    }

    /// <summary>
    /// Compares squared distances, so no square root is needed, and returns null when no object
    /// carries the Enemy tag.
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
        // Health 30 of 100 scales the bar to 0.3 in x; the canvas keeps only this object's pitch,
        // so it does not turn with the character's heading.
        if (Canbar != null && CanbarArka != null)
        {
            float healthPercentage = health / maxHealth;

            Canbar.rectTransform.localScale = new Vector3(healthPercentage, 1, 1);
            CanbarArka.transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, 0, 0);
        }

        // With no enemy left, stop within range2 of the player, otherwise face them and run.
        if (FindClosestEnemy() == null && !isDead())
        {
            if (Vector3.Distance(transform.position, player.transform.position) < range2)
            {
                GetComponent<Animation>().CrossFade(idle.name);
            }
            else
            {
                transform.LookAt(player.transform.position);
                controller.SimpleMove(transform.forward * speed);
                GetComponent<Animation>().CrossFade(run.name);
            }
        }

        // Once the attack clip stops, both flags reset so the next swing can hit and sound again.
        if (!GetComponent<Animation>().IsPlaying(attackClip.name))
        {
            impacted = false;
            soundplayed = false;
        }

        if (!isDead())
        {
            if (FindClosestEnemy() == null)
            {
                // The follow step above has already handled the no-enemy case.
                return;
            }

            if (!inRange() && seePlayer())
            {
                chase();
            }
            else if (!seePlayer())
            {
                // Too far to engage, so return to following the player.
                if (Vector3.Distance(this.transform.position, FindClosestEnemy().transform.position) > rangeOfTheView)
                {
                    if (Vector3.Distance(transform.position, player.transform.position) < range2)
                    {
                        GetComponent<Animation>().CrossFade(idle.name);
                    }
                    else
                    {
                        transform.LookAt(player.transform.position);
                        controller.SimpleMove(transform.forward * speed);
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

    bool inRange()
    {
        if (Vector3.Distance(transform.position, FindClosestEnemy().transform.position) < range)
        {
            return true;
        }

        return false;
    }

    bool seePlayer()
    {
        if (Vector3.Distance(transform.position, FindClosestEnemy().transform.position) < rangeOfTheView)
        {
            return true;
        }

        return false;
    }

    public void getHit(int damage)
    {
        // Health is clamped at zero, which isDead treats as dead.
        health = health - damage;
        if (health < 0)
        {
            health = 0;
        }
    }
    void chase()
    {
        transform.LookAt(FindClosestEnemy().transform.position);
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

        // Waits until ninety percent of the death clip has played before acting.
        if (GetComponent<Animation>()[dead.name].time > (GetComponent<Animation>()[dead.name].length * 0.9f) && gameObject != null)
        {
            if (OverMenu != null)
            {
                // Time.timeScale of zero pauses time-based updates while OverMenu is shown.
                Time.timeScale = 0;
                OverMenu.SetActive(true);
                ReklamScript.InsterstitialGoster();

                ReklamScript.BannerGoster();
            }
            Destroy(gameObject);
        }
    }

    public void attack()
    {
        transform.LookAt(FindClosestEnemy().transform.position);
        GetComponent<Animation>().Play(attackClip.name);
        // Tells the enemy that this object is its opponent.
        FindClosestEnemy().GetComponent<Mob>().opponent = gameObject;
        // Damage lands once per swing, at ninety percent of the clip; impacted blocks repeats on
        // later physics steps.
        if (GetComponent<Animation>()[attackClip.name].time > (GetComponent<Animation>()[attackClip.name].length * 0.9f)
            && !impacted)
        {
            impacted = true;

            FindClosestEnemy().GetComponent<Mob>().getHit(attackStrenght);
        }

        // The attack sound plays once per swing, after ten percent of the clip.
        if (GetComponent<Animation>()[attackClip.name].time > (GetComponent<Animation>()[attackClip.name].length * 0.1f)
               && !soundplayed)
        {

            if (AtakSesi != null)
            {
                soundplayed = true;
                GetComponent<AudioSource>().PlayOneShot(AtakSesi);
            }
        }
    }
}
