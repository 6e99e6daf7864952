/*
 * Keeps a heal count saved in ObscuredPrefs under the key CurrentHeal, creating it at 0 when
 * absent, and mirrors it into up to three optional Text labels. AddCan and ReduceCan change the
 * count, save it straight away and refresh every label that is set.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CanManager : MonoBehaviour
{
    public Text canText;
    public Text canText2;
    public Text canText3;






    public ObscuredInt currentCan;

    // Start is called before the first frame update
    void Start()
    {

        // The saved value replaces any value set in the inspector; a missing key is written as 0
        // so later reads find it.
        if (ObscuredPrefs.HasKey("CurrentHeal"))
        {


            currentCan = ObscuredPrefs.GetInt("CurrentHeal");
        }
        else
        {
            currentCan = 0;
            ObscuredPrefs.SetInt("CurrentHeal", 0);

        }


        if (canText != null)
        {
            canText.text = "" + currentCan;

        }

        if (canText2 != null)
        {
            canText2.text = "" + currentCan;
        }
        if (canText3 != null)
        {
            canText3.text = "" + currentCan;
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void AddCan(int goToAdd)
    {

        currentCan += goToAdd;

        ObscuredPrefs.SetInt("CurrentHeal", currentCan);



        if (canText != null)
        {
            canText.text = "" + currentCan;
        }

        if (canText2 != null)
        {
            canText2.text = "" + currentCan;
        }
        if (canText3 != null)
        {
            canText3.text = "" + currentCan;
        }




    }

    public void ReduceCan(int goToReduce)
    {
        // No lower bound is applied, so reducing 5 from 3 saves and shows -2.
        currentCan -= goToReduce;


        ObscuredPrefs.SetInt("CurrentHeal", currentCan);


        if (canText != null)
        {
            canText.text = "" + currentCan;
        }

        if (canText2 != null)
        {
            canText2.text = "" + currentCan;
        }
        if (canText3 != null)
        {
            canText3.text = "" + currentCan;
        }

    }
}
