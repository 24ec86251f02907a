/*
 * Launches the player upward each time they enter the trigger by adding trampolinPower as a
 * vertical force.
 */
using UnityEngine;

public class PowerUpTrampolin : MonoBehaviour
{
    GameObject player;
    Rigidbody2D rb;
    public float trampolinPower; 
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Player");
        rb = player.GetComponent<Rigidbody2D>();
    }

     void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "Player")
        {
            // The force adds to the current velocity, so a falling player ends up with less lift.
            rb.AddForce(new Vector2(0, trampolinPower));

        }
    }

}
