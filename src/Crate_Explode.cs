/*
 * Breaks a crate on any 2D collision, whatever hit it. The crate hides itself, then shows and
 * plays the animations on the "Crate Teile" and "staubwolke" objects, which Start hid. Only the
 * log line checks for the Player tag.
 */
using UnityEngine;

public class Crate_Explode : MonoBehaviour
{
    GameObject crateTeile;
    GameObject wolke;
    public Animation crateBreak;
    public Animation wolkenShizzle;

    // Start is called before the first frame update
    void Start()
    {
        crateTeile = GameObject.Find("Crate Teile");
        wolke = GameObject.Find("staubwolke");
        // Find runs before these objects are deactivated because GameObject.Find does not return
        // inactive objects.
        wolke.SetActive(false);
        crateTeile.SetActive(false);
        crateBreak = crateTeile.GetComponent<Animation>();
        wolkenShizzle = wolke.GetComponent<Animation>();
    }


    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            Debug.Log("Buuuuuttttsss");
        }
        gameObject.SetActive(false);
        wolke.SetActive(true);
        crateTeile.SetActive(true);
        crateBreak.Play();
        wolkenShizzle.Play();


    }
    
    
    // Update is called once per frame
    void Update()
    {
        
    }
}
