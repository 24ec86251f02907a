using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WalkScript : MonoBehaviour
{
    public float moveSpeed;
    Rigidbody2D rb;
    public float jump;
    public bool grounded;
    // Ground tiles touched at once; leaving one while on the next keeps the player grounded.
    int groundTiles;
    SpriteRenderer sr;
    Color old;



    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        sr = GetComponent<SpriteRenderer>();
        old = sr.color;
    }
    // Update is called once per frame
    void Update()
    {
        // Auto-run moves the transform directly, apart from physics velocity. PowerUpSpeed changes
        // moveSpeed.
        transform.Translate(new Vector2(1, 0) * Time.deltaTime * moveSpeed);
        // Jumps only while grounded, which entering and leaving Ground triggers set.
        if (Input.GetButtonDown("Jump") && grounded == true)
        {
            rb.AddForce(new Vector2(0, jump));
        }

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Ground")
        {
            groundTiles++;
            grounded = true;
            Debug.Log("Grounded");

        }
        
        // Each bullet touch costs one life and turns the player red briefly.
        if(col.tag == "Bullet")
        {
            GameManager.leben--;
            StartCoroutine(Hit());
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.tag == "Ground" && --groundTiles == 0)
        {
            grounded = false;
            Debug.Log("NotGrounded");
        }
    }

     IEnumerator Hit()
    {

        sr.color = new Color(1, 0, 0);
        yield return new WaitForSeconds(0.25f);
        sr.color = old;
    }
}
