/*
 * When an object named Karakter or Thief touches this trigger, this object is destroyed, and so is
 * the intruder if this is named Son.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Karakter" || other.name == "Thief")
        {
            if (gameObject.name == "Son")
            {
                Destroy(other.gameObject);
            }
            Destroy(gameObject);
        }
    }
}
