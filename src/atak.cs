/*
 * Enables its capsule trigger 2.5 seconds after start. On contact with an Enemy-tagged collider
 * while ThirdPersonController.attack is set, it calls Vurus or VurusHorse on the scene's Figher,
 * depending on Figher.Mounted.
 */
using UnityEngine;

public class atak : MonoBehaviour
{
    public Figher Player;
	// Start is called before the first frame update
	void Start()
    {
        GetComponent<CapsuleCollider>().enabled = false;
        Player = FindObjectOfType<Figher>();
        Invoke("OnCapsul", 2.5f);
        // Repeats the Figher lookup after 0.1 seconds, replacing whatever Start found.
        Invoke("Takip", .1f);
    }

    private void Takip()
    {
        Player = FindObjectOfType<Figher>();

    }

    public void OnCapsul()
    {
        GetComponent<CapsuleCollider>().enabled =true;
    }

    void OnTriggerEnter(Collider temas)
    {
        if (temas.gameObject.tag == "Enemy" && ThirdPersonController.attack)
        {
            if (!Figher.Mounted)
            {
                Debug.Log("değdi");
                Player.GetComponent<Figher>().Vurus();
            }
            else
            {
                Player.GetComponent<Figher>().VurusHorse();

            }
         }
    }
}
