using UnityEngine;
using UnityEngine.UI;
using MalbersAnimations;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Player HUD that draws the health and experience bars, shows the over menu on death, and routes
/// attack, heal and sprint buttons to the Figher.
/// </summary>
public class CanBari : MonoBehaviour
{
    public Image canbar;
    public float healthPercentage;
    public Figher target;
    public Image exbar;
    public float expp;
    /// <summary>
    /// This field is static, so every CanBari shares it, and Start resets it to zero.
    /// </summary>
    public static float experience;
    public float experienceBase;
    public bool dyx;
    public GameObject OverMenu;



    // Start is called before the first frame update
    void Start()
    {
        dyx = false;

        ReklamScript.InsterstitialGoster();


        target = FindObjectOfType<Figher>();
        experience = 0;
        Invoke("Takip", 0.1f);


    }

    void Takip()
    {
        target = FindObjectOfType<Figher>();
    }
    // Update is called once per frame
    void FixedUpdate()
    {



        // Example: heal 50 of healBase 200 gives a bar scaled to 0.25.
        healthPercentage = (target.heal / target.healBase);


        canbar.rectTransform.localScale =
        new Vector3(healthPercentage, 1, 1);


        expp = experience / experienceBase;


        exbar.rectTransform.localScale =
            new Vector3(expp, 1, 1);


        // Caps experience so the bar never goes past full width.
        if (experience >= experienceBase)
        {
            // Oyun İçi bilgi: XP --> Exp : RPG Karakterleri belli bir süre dövüş, etkileşim sonunda deneyim elde edip daha üst seviyelere çıkabilir.
            // Özelliklere erişimde karakter seviyesinin önemi büyüktür.

            experience = experienceBase;
        }


        // dyx makes the over menu and ads fire only once, whether the player died mounted or on
        // foot.
        if (!Figher.dying && ThirdPersonController.dyer && dyx == false && Figher.Mounted == false)
        {

            ReklamScript.InsterstitialGoster();
            ReklamScript.BannerGoster();
            OverMenu.SetActive(true);
            Time.timeScale = 0f;
            dyx = true;

        }

        if (!Figher.dying && Figher.Mounted == true && dyx == false)
        {
            ReklamScript.InsterstitialGoster();
            ReklamScript.BannerGoster();
            OverMenu.SetActive(true);
            Time.timeScale = 0f;
            dyx = true;

        }


    }

    // SaldırıDownModel - Atak 1
    public void Saldiri1()
    {


        target.saldir();




    }

    // ZamnanciAware - Atak 2 
    public void Saldiri2()
    {


        target.saldir2();
        target.zamnanci1();



    }


    // ZamnanciAware - Atak 3
    public void Saldiri3()
    {


        target.saldir3();
        target.zamnanci2();


    }

    // ZamnanciAware - Atak 4 
    public void Saldiri4()
    {
        target.saldir4();
        target.zamnanci3();




    }
    // Saldırı Yay

    public void SaldiriYay()
    {

        target.Bow();

    }

    // Heal Button

    public void CaniFulle()
    {

        target.hpfull();

    }

    public void SprintDown()
    {

        ThirdPersonController.Sprint = true;
    }

    public void SprintUp()
    {

        ThirdPersonController.Sprint = false;

    }

}
