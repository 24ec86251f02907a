using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CatKillzone : MonoBehaviour
{
    GameObject enemyCat;


    public GameObject player;
    SpriteRenderer sr;
    Color old;
    public bool enemyDead;


    // Start is called before the first frame update
    void Start()
    {
        enemyDead = false;
        player = GameObject.Find("Player");
        sr = player.GetComponent<SpriteRenderer>();
        // Keeps the player's starting colour so Hit can restore it after the red flash.
        old = sr.color;
        enemyCat = GameObject.Find("Katze");
    }

    /// <summary>
    /// Costs two lives once and marks the cat dead, so the cat's own stomp trigger stops reacting.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {   
        if(col.tag == "Player" && enemyDead == false)
        {
            Debug.Log("DieCat");
            GameManager.leben -= 2;
            enemyDead = true;
            enemyCat.GetComponent<CatScript>().dead = true;
            StartCoroutine(Hit());
            StartCoroutine(Bye());
        }
        
    }

    IEnumerator Hit()
    {

        sr.color = new Color(1, 0, 0);
        yield return new WaitForSeconds(0.25f);
        sr.color = old;
    }

    /// <summary>
    /// The cat stays visible for two seconds, then is hidden.
    /// </summary>
    IEnumerator Bye()
    {
        Debug.Log("Destroy");
        yield return new WaitForSeconds(2f);
        enemyCat.SetActive(false);
    }
}
