/*
 * Quits the application when ExitApp is called, such as from a button.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
    public void ExitApp () 
    {

        Application.Quit();

    
    }

}
