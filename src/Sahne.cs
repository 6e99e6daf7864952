/*
 * Sahnex loads the scene whose name is stored in SahneYukle.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Sahne : MonoBehaviour
{

    public string SahneYukle;
    public void Sahnex()
    {

        SceneManager.LoadScene(SahneYukle);


    }


}
