using UnityEngine;

/// <summary>
/// Holds the level's inventory panel; Envanter closes it after a weapon switch.
/// </summary>
public class Gorev : MonoBehaviour
{
    public GameObject EnvanterPanel;

    public void EnvanterKapat()
    {
        EnvanterPanel.SetActive(false);
    }
}
