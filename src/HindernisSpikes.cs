/*
 * Hazard that takes one life every time the player enters its trigger and briefly flashes the
 * player's sprite red.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HindernisSpikes : MonoBehaviour
{

    SpriteRenderer sr;
    Color old;

    public GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Player");
        sr = player.GetComponent<SpriteRenderer>();
       old = sr.color;
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            GameManager.leben--;
            StartCoroutine(Hit());
        }
      
    }


    IEnumerator Hit()
    {

        sr.color = new Color(1, 0, 0);
        yield return new WaitForSeconds(0.25f);
        // Returns the player to the color captured in Start, whatever it was at hit time.
        sr.color = old;
    }
}
