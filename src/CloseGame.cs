using System.Collections;
using UnityEngine;


/// <summary>
/// Waits three seconds after the scene starts, then quits the application.
/// </summary>
public class CloseGame : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()

    {
       
        StartCoroutine(Quit());

       
    }

    IEnumerator Quit()
    {
        yield return new WaitForSeconds(3);
        Debug.Log("Quit Game");
        Application.Quit();
    }

}
