/*
 * Disables scene fog only while this camera renders, restoring the value saved at Start.
 */
using UnityEngine;

public class Fog : MonoBehaviour
{
	bool doWeHaveFogInScene;

	void Start()
	{
		doWeHaveFogInScene = RenderSettings.fog;
	}


	void OnPreRender()
	{
		RenderSettings.fog = false;
	}

	void OnPostRender()
	{
		RenderSettings.fog = doWeHaveFogInScene;
	}
}
