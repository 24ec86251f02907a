using UnityEngine;
using UnityEngine.UI;

public class ShowText : MonoBehaviour
{
    public string name;
    
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        // Shows the PlayerPrefs integer for the key set in the Inspector, and 0 if the key is
        // missing.
        GetComponent<Text>().text = PlayerPrefs.GetInt(name).ToString();
    }
}
