/*
 * Holds lives and bamboo as statics that other scripts change directly. Each frame it clamps lives
 * to 0–3, stores bamboo in PlayerPrefs, switches the heart sprite and checks for scene changes.
 * Its own trigger ends the level as a win.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {
    public static int leben;
    public static int bambus; 
   
    
    public Sprite keinHerz;
    public Sprite einHerz;
    public Sprite zweiHerz;
    public Sprite dreiHerz;

    public static GameManager instance;
    
    // Start is called before the first frame update
    void Start()
    {
        // Statics outlive scene loads, so Start resets them for each new run.
        leben = 3;
        bambus = 0;

        

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "Player")
        {
            SceneManager.LoadScene("EndscreenWin");
        }
        
    }


    // Update is called once per frame
    public void Update() {
        // Written every frame under "Bambus" so another scene can read it through PlayerPrefs.
        PlayerPrefs.SetInt("Bambus", bambus);


        // Pickups can push lives to 4. It is cut back to 3 before the sprite is chosen.
        if(leben >= 4)
        {
            leben = 3;
        }


        // For example, 1 life minus a killzone's 2 gives -1, which is stored as 0. The next check
        // then loads the lose screen.
        if(leben <= 0)
        {
            leben = 0;
        }

        if(leben <= 0)
        {
            SceneManager.LoadScene("EndscreenLose");
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("StartScreen");
        }


        if (leben == 3)
        {
            GetComponent<SpriteRenderer>().sprite = dreiHerz;
        }
        else if (leben == 2)
        {
            GetComponent<SpriteRenderer>().sprite = zweiHerz;
        }

        else if (leben == 1)
        {
            GetComponent<SpriteRenderer>().sprite = einHerz;
        }

        else
        {
            GetComponent<SpriteRenderer>().sprite = keinHerz;
        }


    }
}
