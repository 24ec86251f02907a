using UnityEngine;

/// <summary>
/// Sits on the end screens and reads the bamboo count that GameManager saved in the level.
/// </summary>
public class SaveManager : MonoBehaviour
{
    public static int bambus2;

    // Start is called before the first frame update
    void Start()
    {
        bambus2 = PlayerPrefs.GetInt("Bambus");
    }
}
