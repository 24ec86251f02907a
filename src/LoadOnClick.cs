/*
 * Loads the scene at the given build-settings index when called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class LoadOnClick : MonoBehaviour
{

    public void LoadScene(int level)
    {
        SceneManager.LoadScene(level);
        
    }

}
