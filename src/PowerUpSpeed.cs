/*
 * Speed pickup. Touching it hides the star, disables its collider and starts a countdown from
 * activeTime. While the countdown runs, Update forces the player's WalkScript.moveSpeed to 8 every
 * frame. When time reaches zero, it sets moveSpeed to 6 and clears the flags.
 */
using UnityEngine;

public class PowerUpSpeed : MonoBehaviour
{
    float activeTime;
    float time;
    bool countdown;
    bool gogo;
    bool speed;

    Rigidbody2D rb;
    GameObject player;
    public WalkScript script;
    SpriteRenderer starSprite;

    // Start is called before the first frame update
    void Start()
    {
        activeTime = 5;
        countdown = false;
        gogo = false;
        player = GameObject.Find("Player");
        rb = player.GetComponent<Rigidbody2D>();
        script = GameObject.Find("Player").GetComponent<WalkScript>();
        starSprite = GetComponent<SpriteRenderer>();
    }


    void Update()
    {
        if (countdown)
        {
            time -= Time.deltaTime;
        }

        // gogo makes the reset run once per pickup. Without it, time stays at or below zero and
        // moveSpeed would be forced to 6 every frame.
        if(time <= 0 && gogo == true)
        {
            countdown = false;
            speed = false;
            script.moveSpeed = 6;
            activeTime = 5;
            gogo = false;
        }

        // This comes after the reset, so on the expiring frame speed is already false and 6
        // stands.
        if(speed == true)
        {
            script.moveSpeed = 8;
        }
        
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "Player")
        {
            time = activeTime;
            countdown = true;
            gogo = true;
            speed = true;
            starSprite.enabled = false;
            GetComponent<Collider2D>().enabled = false;
        }

    }
}
