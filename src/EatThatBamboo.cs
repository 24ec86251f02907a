using UnityEngine;

/// <summary>
/// Plays the eat animation and sound on this object and adds one bamboo per player entry.
/// </summary>
public class EatThatBamboo : MonoBehaviour
{
    Animation eatThatBamboozle;
    AudioSource eatSound;
    // Start is called before the first frame update
    void Start()
    {

        eatThatBamboozle = GetComponent<Animation>();
        gameObject.SetActive(true);
        eatSound = GetComponent<AudioSource>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            Debug.Log("Buuuuuttttsss");
            eatThatBamboozle.Play();
            eatSound.Play();
            // GameManager writes this counter to PlayerPrefs every frame.
            GameManager.bambus++;
            
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
