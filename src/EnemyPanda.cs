/*
 * A panda enemy that stands still until PandaMove is called, then walks left at one unit per
 * second. Its trigger is the stomp zone: a living panda hides itself, marks the "Killzone"
 * object's enemyDead, and bounces the player upward.
 */
using UnityEngine;

public class EnemyPanda : MonoBehaviour {

    private Rigidbody2D rb;
    public bool goPanda;
    public bool dead;
    GameObject killzone;
    GameObject player;
    Rigidbody2D playerrb;

    // Start is called before the first frame update
    void Start() {
        rb = GetComponent<Rigidbody2D>();
        goPanda = false;
        dead = false;
        killzone = GameObject.Find("Killzone");
        player = GameObject.Find("Player");
        playerrb = player.GetComponent<Rigidbody2D>();
    }



    void Update() {
        if (goPanda == true) {
            // Velocity is overwritten each frame, so any vertical speed is reset to zero while the
            // panda walks.
            rb.velocity = new Vector2(-1, 0);
        }
    }

    public void PandaMove() {
        goPanda = true;
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "Player" && dead == false)
        {
            Debug.Log("DieEnemy");
            gameObject.SetActive(false);
            killzone.GetComponent<EnemyPandaKillzone>().enemyDead = true;
            playerrb.AddForce(new Vector2(0, 350));
        }
    }
}
