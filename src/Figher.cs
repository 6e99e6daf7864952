using UnityEngine;

/// <summary>
/// The player's fighter, on the object named and tagged "Player": health, the four sword attacks
/// and their waits, the bow, the heal, and the death that opens CanBari's over menu.
/// </summary>
public class Figher : MonoBehaviour
{
    public float heal;
    public float healBase = 200;
    public int attackStrenght = 40;
    public GameObject opponent;
    public float countDown;

    /// <summary>
    /// Latch read by CanBari, as in Level and Boss: Start sets it true, and it goes false when
    /// health reaches 0.
    /// </summary>
    public static bool dying;

    /// <summary>
    /// True while the player rides the horse; the horse-riding asset sets it.
    /// </summary>
    public static bool Mounted;

    // Saniye: bir vuruşun süresi, ZamnanciAware beklemeleri, ölümün oynaması, can barının açık kalması.
    public float saldiriSuresi = 1f;
    public float bekleme1 = 3f;
    public float bekleme2 = 5f;
    public float bekleme3 = 8f;
    public float olumSuresi = 2f;
    public float vurusSayaci = 3f;

    // YAY
    public GameObject okPrefab;
    public float okHizi = 30f;

    public ArrowManager theAM;
    public CanManager theCM;

    private Animator anim;
    private bool zaman1, zaman2, zaman3;
    // Son basış vurdu mu: a wait starts only after a press that swung.
    private bool salladi;

    void Start()
    {
        // A new level must not inherit the last one's statics.
        dying = true;
        Mounted = false;
        ThirdPersonController.attack = false;
        ThirdPersonController.dyer = false;

        heal = healBase;
        anim = GetComponent<Animator>();
        theAM = FindObjectOfType<ArrowManager>();
        theCM = FindObjectOfType<CanManager>();
    }

    void FixedUpdate()
    {
        if (countDown > 0)
        {
            countDown -= Time.deltaTime;
            if (countDown < 0)
            {
                countDown = 0;
            }
        }
    }

    /// <summary>
    /// Same search as Bot's and Kurt's: the nearest active object tagged "Enemy", or null.
    /// </summary>
    public GameObject FindClosestEnemy()
    {
        GameObject[] gos = GameObject.FindGameObjectsWithTag("Enemy");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in gos)
        {
            float curDistance = (go.transform.position - position).sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;
            }
        }
        return closest;
    }

    public void getHit(int damage)
    {
        heal -= damage;
        if (heal < 0)
        {
            heal = 0;
        }
        countDown = vurusSayaci;

        // Health 0: the death plays out, then dyer lets CanBari open the over menu.
        if (heal <= 0 && dying)
        {
            dying = false;
            anim.SetTrigger("Olum");
            Invoke("Oldu", olumSuresi);
        }
    }

    void Oldu()
    {
        ThirdPersonController.dyer = true;
    }

    // SaldırıDownModel - Atak 1
    public void saldir()
    {
        Salla("Saldiri1", false);
    }

    // ZamnanciAware - Atak 2, 3, 4: no swing while that attack's wait runs.
    public void saldir2()
    {
        Salla("Saldiri2", zaman1);
    }

    public void saldir3()
    {
        Salla("Saldiri3", zaman2);
    }

    public void saldir4()
    {
        Salla("Saldiri4", zaman3);
    }

    void Salla(string saldiri, bool bekliyor)
    {
        // Only while the player lives and no other swing runs.
        salladi = dying && !ThirdPersonController.attack && !bekliyor;
        if (salladi)
        {
            ThirdPersonController.attack = true;
            anim.SetTrigger(saldiri);
            Invoke("SallamaBitti", saldiriSuresi);
        }
    }

    void SallamaBitti()
    {
        ThirdPersonController.attack = false;
    }

    public void zamnanci1()
    {
        if (salladi && !zaman1)
        {
            zaman1 = true;
            Invoke("Zaman1Bitti", bekleme1);
        }
    }

    public void zamnanci2()
    {
        if (salladi && !zaman2)
        {
            zaman2 = true;
            Invoke("Zaman2Bitti", bekleme2);
        }
    }

    public void zamnanci3()
    {
        if (salladi && !zaman3)
        {
            zaman3 = true;
            Invoke("Zaman3Bitti", bekleme3);
        }
    }

    void Zaman1Bitti()
    {
        zaman1 = false;
    }

    void Zaman2Bitti()
    {
        zaman2 = false;
    }

    void Zaman3Bitti()
    {
        zaman3 = false;
    }

    /// <summary>
    /// A sword hit reported by atak: the closest enemy takes the attack strength.
    /// </summary>
    public void Vurus()
    {
        GameObject enemy = FindClosestEnemy();
        if (enemy != null)
        {
            opponent = enemy;
            enemy.GetComponent<Mob>().getHit(attackStrenght);
            countDown = vurusSayaci;
        }
    }

    // Atın üstünden vuruş: the same hit.
    public void VurusHorse()
    {
        Vurus();
    }

    public void Bow()
    {
        // With no arrows left, nothing happens.
        if (theAM.currentOk > 0)
        {
            GameObject ok = Instantiate(okPrefab, transform.position + Vector3.up + transform.forward * 1.5f, transform.rotation);
            ok.GetComponent<Rigidbody>().velocity = transform.forward * okHizi;
            Destroy(ok, 3f);
            theAM.ReduceArrow(1);
        }
    }

    public void hpfull()
    {
        // No heal once health has reached 0, as no swing is made then.
        if (dying && theCM.currentCan > 0)
        {
            heal = healBase;
            theCM.ReduceCan(1);
        }
    }
}
