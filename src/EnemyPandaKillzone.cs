/*
 * A damage zone that copies the "PowerPanda" object's position onto itself each frame. When the
 * player touches it while the panda lives, it disables both colliders, takes two lives and marks
 * the panda dead so its stomp stops reacting. It then flashes the player red for a quarter second
 * and deactivates the panda two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyPandaKillzone : MonoBehaviour
{
    GameObject enemyPanda;
    Transform pandaPosition;
    Transform killzonePosition;

    BoxCollider2D pandaCollider;
    BoxCollider2D killzoneCollider;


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
        old = sr.color;
        enemyPanda = GameObject.Find("PowerPanda");
        pandaCollider = enemyPanda.GetComponent<BoxCollider2D>();
        pandaPosition = enemyPanda.GetComponent<Transform>();
        killzonePosition = GetComponent<Transform>();
        killzoneCollider = GetComponent<BoxCollider2D>();
    }

    void Update()
    {
        killzonePosition.position = pandaPosition.position;
    }

    void OnTriggerEnter2D(Collider2D col)
    {   
        if(col.tag == "Player" && enemyDead == false)
        {
            Debug.Log("DiePanda");
            // enemyDead is never set here, only by the panda's stomp. Turning both colliders off
            // is what stops this contact from firing again.
            pandaCollider.enabled = false;
            killzoneCollider.enabled = false;
            GameManager.leben -= 2;
            enemyPanda.GetComponent<EnemyPanda>().dead = true;
            StartCoroutine(Hit());
            StartCoroutine(Bye());
        }
        
    }

    IEnumerator Hit()
    {

        // The flash writes to the player's renderer and restores the color captured in Start, not
        // the color at hit time.
        sr.color = new Color(1, 0, 0);
        yield return new WaitForSeconds(0.25f);
        sr.color = old;
    }

    IEnumerator Bye()
    {
        Debug.Log("Destroy");
        yield return new WaitForSeconds(2f);
        enemyPanda.SetActive(false);
    }

}
