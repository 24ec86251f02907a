using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tutorila : MonoBehaviour
{
    SpriteRenderer tutorial;
    // Start is called before the first frame update
    void Start()
    {
        tutorial = GetComponent<SpriteRenderer>();
        tutorial.enabled = true;
        StartCoroutine(Tutorial());
    }

   /// <summary>
   /// Shows the tutorial sprite for three seconds after the scene starts, then hides it.
   /// </summary>
   IEnumerator Tutorial()
    {
        Debug.Log("Tutorial aktiv");
        yield return new WaitForSeconds(3);
        tutorial.enabled = false;
        Debug.Log("Tutorial inaktiv");
        
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
