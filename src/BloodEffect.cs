/*
 * Shows blood particles briefly when this trigger touches an Enemy-tagged collider. Emission is
 * off at start, turned on at contact, and turned off 0.4 seconds later by a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BloodEffect : MonoBehaviour
{

    public Transform blood;

    // Start is called before the first frame update
    void Start()
    {

        blood.GetComponent<ParticleSystem>().enableEmission = false;

    }

    
       
    void OnTriggerEnter(Collider temas)
    {
        if (temas.gameObject.tag == "Enemy")
        {

            blood.GetComponent<ParticleSystem>().enableEmission = true;

            StartCoroutine(stopBlood());
        }

    }

    IEnumerator stopBlood()
    {
        // Each contact starts its own coroutine, so overlapping hits can end emission 0.4 s after
        // the earlier one.
        yield return new WaitForSeconds(.4f);
        blood.GetComponent<ParticleSystem>().enableEmission = false;
    }
}
