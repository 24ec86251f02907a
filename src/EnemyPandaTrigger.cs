using UnityEngine;

public class EnemyPandaTrigger : MonoBehaviour
{
    public GameObject enemyPanda;
    // Start is called before the first frame update
    void Start()
    {
        enemyPanda = GameObject.Find("PowerPanda");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The player entering starts the panda walking. PowerPanda must be active at Start so Find can
    /// locate it.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "Player")
        {
            Debug.Log("Lauf los kleiner Panda");
            enemyPanda.GetComponent<EnemyPanda>().PandaMove();
        }
        
    }
}
