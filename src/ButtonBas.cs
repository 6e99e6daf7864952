/*
 * One second after start, equips inventory slot 0 on the Figher's MInventory, then fires the Bas
 * button's onClick as if it had been clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using MalbersAnimations;

public class ButtonBas : MonoBehaviour
{
    // Start is called before the first frame update
    public Button Bas;

    void Start()
    {

        Invoke("bastir", 1f);
    }

    public void bastir()
    {

        Figher wizardPlayer = FindObjectOfType<Figher>();
        wizardPlayer.gameObject.GetComponent<MInventory>().EquipItem(0);

        Button myButton = Bas.GetComponent<Button>();
        myButton.onClick.Invoke();

    }
}
