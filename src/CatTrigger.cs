using UnityEngine;

public class CatTrigger : MonoBehaviour
{
    public GameObject enemyCat;
    // Start is called before the first frame update
    void Start()
    {
        // This holds the object named Shoot, which carries ShootKitty.
        enemyCat = GameObject.Find("Shoot");
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            
            enemyCat.GetComponent<ShootKitty>().StartShoot();
        }

    }
}
