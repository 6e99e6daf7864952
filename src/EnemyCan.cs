/*
 * Shows a health bar for the player's closest enemy: each physics step it toggles the Enemmi
 * object, refreshes the target from Figher.FindClosestEnemy and scales the bar's width by health
 * over maxHealth.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyCan : MonoBehaviour
{
    public Image canbar;
    public float healthPercentage;
    public Mob target;
    public Figher player;
    public GameObject Enemmi;
    void Start()
    {
        player = FindObjectOfType<Figher>();
        Invoke("Takip", .1f);
    }

    private void Takip()
    {
        player = FindObjectOfType<Figher>();
    }

    void FixedUpdate()
    {
        // Uses the target from the previous step, so the object shows one step after a target
        // appears.
        if (target != null && player.countDown > 0)
        {
            Enemmi.SetActive(true);
        }
        else
        {
            Enemmi.SetActive(false);
        }
        if (player.opponent != null && player.FindClosestEnemy() != null)
        {
            target = player.FindClosestEnemy().GetComponent<Mob>();
            healthPercentage = (float)target.health / (float)target.maxHealth;
        }
        else
        {
            healthPercentage = 0;
            target = null;
        }
        canbar.rectTransform.localScale = new Vector3(healthPercentage, 1, 1);
    }
}
