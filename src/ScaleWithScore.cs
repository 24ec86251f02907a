using UnityEngine;

public class ScaleWithScore : MonoBehaviour
{
    public Sprite sadPanda;
    public Sprite normalPanda;
    public Sprite happyPanda;

    // Start is called before the first frame update
    void Start()
    {
        
        
    }

    // Update is called once per frame
    void Update()
    {
        // Mood follows the saved bamboo count: five or fewer is sad, six to ten is normal, fifteen
        // or more is happy.
        if (SaveManager.bambus2 <= 5)
        {
            GetComponent<SpriteRenderer>().sprite = sadPanda;
        }
        if(SaveManager.bambus2 <= 10 && SaveManager.bambus2 >= 6)
        {
            GetComponent<SpriteRenderer>().sprite = normalPanda;
        }
        if(SaveManager.bambus2 >= 15)
        {
            GetComponent<SpriteRenderer>().sprite = happyPanda;
        }
    }
}
