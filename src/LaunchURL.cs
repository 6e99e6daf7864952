/*
 * Opens web addresses set in the inspector through Application.OpenURL, one public method per
 * address field, so each can be wired to its own button.
 */
using UnityEngine;

public class LaunchURL : MonoBehaviour
{
	//Link and links with Button assignations
	public string URL;
    public string URL2;
    public string URL3;
    public string URL4;
    public string URL5;
    public string URL6;


    public void urlLinkOrWeb()
	{
		Application.OpenURL (URL);
	}

    public void urlLinkOrWeb2()
    {
        Application.OpenURL(URL2);
    }

    public void urlLinkOrWeb3()
    {
        Application.OpenURL(URL3);
    }

    public void urlLinkOrWeb4()
    {
        Application.OpenURL(URL4);
    }

    /// <summary>
    /// Opens the fifth address.
    /// </summary>
    public void urlLinkOrDeneyin()
    {
        Application.OpenURL(URL5);
    }


}
