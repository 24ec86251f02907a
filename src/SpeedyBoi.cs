/*
 * After the player touches the trigger, the player's velocity is overwritten with (10, 0) every
 * frame. speed is never cleared in this script.
 */
using UnityEngine;

public class SpeedyBoi : MonoBehaviour
{

    
   public Rigidbody2D rb;
   
   public GameObject player;
   public bool speed;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Player");
        rb = player.GetComponent<Rigidbody2D>();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Player")
        {
            Debug.Log("SpeedyBoiiiiiiiii");
            speed = true;
        }
    }

    void Update()
    {
        if (speed == true)
        {
            // Vertical velocity is also reset to zero every frame while this runs.
            rb.velocity = new Vector2(10, 0 );
        }

       
    }

    
}
