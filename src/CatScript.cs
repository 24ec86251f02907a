/*
 * Stomp trigger for the cat enemy. When the player enters it while the cat is alive, it hides the
 * cat, disables the cat's killzone and bounces the player up. Each side marks the other dead, so
 * the trigger that fires first shuts out the other.
 */
using UnityEngine;

public class CatScript : MonoBehaviour
{
    public bool dead;
    GameObject killzone;
    GameObject player;
    Rigidbody2D playerrb;
    BoxCollider2D killzoneCollider;

    // Start is called before the first frame update
    void Start()
    {
        dead = false;
        killzone = GameObject.Find("KillzoneCat");
        player = GameObject.Find("Player");
        playerrb = player.GetComponent<Rigidbody2D>();
        killzoneCollider = killzone.GetComponent<BoxCollider2D>();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player" && dead == false)
        {
            Debug.Log("DieEnemy");
            gameObject.SetActive(false);
            // Setting enemyDead and disabling the killzone collider keeps the same contact from
            // also costing two lives.
            killzone.GetComponent<CatKillzone>().enemyDead = true;
            playerrb.AddForce(new Vector2(0, 350));
            killzoneCollider.enabled = false;
            
        }
    }

}
