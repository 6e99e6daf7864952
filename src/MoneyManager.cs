/*
 * Keeps the player's gold in an ObscuredInt that is stored in ObscuredPrefs under "CurrentMoney"
 * and shown in up to three optional Text labels. Start loads the stored value, or on first run
 * seeds and saves 520000. AddMoney and ReduceMoney change the value, save it at once and refresh
 * the labels.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class MoneyManager : MonoBehaviour
{
    public Text moneyText;
    public Text moneyText2;
    public Text moneyText3;



    public ObscuredInt currentGold;
    void Start()
    {
        if (ObscuredPrefs.HasKey("CurrentMoney"))
        {
             currentGold = ObscuredPrefs.GetInt("CurrentMoney");
        }
        else
        {
             currentGold = 520000;
             // The seed is saved right away, so the next Start loads the same value instead of
             // seeding again.
             ObscuredPrefs.SetInt("CurrentMoney", 520000);
        }

        // Each label is optional; unassigned ones are skipped.
        if (moneyText!=null)
        {
            moneyText.text = "" + currentGold;

        }
        if (moneyText2!=null)
        {
            moneyText2.text = "" + currentGold;
            
        }
        if (moneyText3!=null)
        {
            moneyText3.text = "" + currentGold;
            
        }
    }

 
    void Update()
    {
        
    }

    public void AddMoney(int goToAdd)
    {
        currentGold = currentGold + goToAdd;
        ObscuredPrefs.SetInt("CurrentMoney", currentGold);
        if (moneyText!=null)
        {
            moneyText.text = "" + currentGold;

        }
        if (moneyText2!=null)
        {
            moneyText2.text = "" + currentGold;
            
        }
        if (moneyText3!=null)
        {
            moneyText3.text = "" + currentGold;
            
        }

    }

    public void ReduceMoney(int goToReduce)
    {
        // No lower bound is applied: 100 minus 150 stores -50.
        currentGold = currentGold - goToReduce;
        ObscuredPrefs.SetInt("CurrentMoney", currentGold);
        if (moneyText!=null)
        {
            moneyText.text = "" + currentGold;

        }
        if (moneyText2!=null)
        {
            moneyText2.text = "" + currentGold;
            
        }
        if (moneyText3!=null)
        {
            moneyText3.text = "" + currentGold;
            
        }




    }

}
