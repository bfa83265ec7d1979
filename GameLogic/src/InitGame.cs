/*
 * Switches to the Login scene from Start, through a coroutine that first waits one frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class InitGame : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(LoadScene());
    }

    IEnumerator LoadScene()
    {
        yield return null;

        SceneManager.LoadScene("Login");
    }
}
