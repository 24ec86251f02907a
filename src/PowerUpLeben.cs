/*
 * One-time extra-life pickup. The first touch adds a life, then the sprite is hidden and the
 * collider disabled so it cannot fire again.
 */
using UnityEngine;

public class PowerUpLeben : MonoBehaviour
{
    public GameObject gm;
    SpriteRenderer lifeSprite;
    // Start is called before the first frame update
    void Start()
    {
         gm = GameObject.Find("GameManager");
         lifeSprite = GetComponent<SpriteRenderer>();
    }

     void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "Player")
        {
            // A fourth life is cut back to 3 by GameManager's next Update.
            GameManager.leben++;
            lifeSprite.enabled = false;
            GetComponent<Collider2D>().enabled = false;
        }
    }

}
