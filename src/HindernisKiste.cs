/*
 * Obstacle that costs the player one life on each trigger entry and tints the player's sprite red
 * for a quarter second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HindernisKiste : MonoBehaviour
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
        // Restores the color read in Start, so an overlapping flash never leaves the player red.
        sr.color = old;
    }
}
