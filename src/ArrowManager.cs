/*
 * Keeps an arrow count stored under the "CurrentArrow" preference key. Start loads it, or seeds 50
 * when the key is absent, and every change writes it back. Each change also copies the count into
 * up to three optional text labels. Aim is a toggle that flips only while arrows remain.
 * HorseAddArrow changes the count only while aiming, and once the count falls below 1 it clears
 * Aim and taps the "Fire2" virtual button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

using CodeStage.AntiCheat.ObscuredTypes;


public class ArrowManager : MonoBehaviour
{
	public Text ArrowText;
	public Text ArrowText2;
	public Text ArrowText3;
	public ObscuredInt currentOk;

	public bool Aim;

    // Use this for initialization
    void Start()
    {
		Aim = false;

		if (ObscuredPrefs.HasKey("CurrentArrow"))
		{
			currentOk = ObscuredPrefs.GetInt("CurrentArrow");
		}
		else
		{
			// On the first run the count starts at 50 and is stored, so later loads find the key.
			currentOk = 50;
			ObscuredPrefs.SetInt("CurrentArrow", 50);
		}

		if(ArrowText != null)
			ArrowText.text = "" + currentOk;

		if (ArrowText2 != null)
			ArrowText2.text = "" + currentOk;

		if (ArrowText3 != null)
			ArrowText3.text = "" + currentOk;
	}

    // Update is called once per frame
    void Update()
    {
       
    }


	public void AddArrow(int goToAdd)
	{
		currentOk = currentOk + goToAdd;

		ObscuredPrefs.SetInt("CurrentArrow", currentOk);

		if (ArrowText != null)
			ArrowText.text = "" + currentOk;

		if (ArrowText2 != null)
			ArrowText2.text = "" + currentOk;

		if (ArrowText3 != null)
			ArrowText3.text = "" + currentOk;
	}

	public void ReduceArrow(int goToReduce)
	{
		currentOk = currentOk - goToReduce;

		ObscuredPrefs.SetInt("CurrentArrow", currentOk);

		if (ArrowText != null)
			ArrowText.text = "" + currentOk;

		if (ArrowText2 != null)
			ArrowText2.text = "" + currentOk;

		if (ArrowText3 != null)
			ArrowText3.text = "" + currentOk;
	}

	public void HorseAddArrow(int goToAdd)
	{
		// When not aiming, the count is left alone and the labels are only refreshed. For example,
		// with a count of 1, Aim on and goToAdd of -1, the count becomes 0 and is stored, and the
		// block below then ends aiming.
		if (Aim)
		{
			currentOk = currentOk + goToAdd;

			ObscuredPrefs.SetInt("CurrentArrow", currentOk);
		}

		if (ArrowText != null)
			ArrowText.text = "" + currentOk;

		if (ArrowText2 != null)
			ArrowText2.text = "" + currentOk;

		if (ArrowText3 != null)
			ArrowText3.text = "" + currentOk;

		if (currentOk < 1 && Aim)
		{
			Aim = false;
			// A press followed by a release in the same call gives a single Fire2 tap through the
			// cross-platform input layer.
			CrossPlatformInputManager.SetButtonDown("Fire2");
			CrossPlatformInputManager.SetButtonUp("Fire2");
		}

	}


	public void AimChanger()
	{
		// With no arrows the toggle is ignored, so Aim stays as it was.
		if (currentOk > 0)
		{
			if (!Aim)
			{
				Aim = true;
			}
			else
			{
				Aim = false;
			}
		}
	}

	public void AimBut()
	{
		if (currentOk > 0)
		{
			CrossPlatformInputManager.SetButtonDown("Fire2");
			CrossPlatformInputManager.SetButtonUp("Fire2");
		}
	}

}
