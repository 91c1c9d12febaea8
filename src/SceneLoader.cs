/*
 * Switches scenes: shows a fade image, starts its fade-out, then loads the named scene three
 * seconds later; it can also reload the current scene or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    public string sceneToLoad;

    public GameObject fadeImage;

    public void fadeLoadScene()
    {
        fadeImage.SetActive(true);
        fadeImage.GetComponent<FadeController>().startFadeOut();
        // Invoke finds LoadScene by its name, so renaming that method stops the delayed load.
        Invoke("LoadScene", 3f);
    }

    public void LoadScene()
    {
        SceneManager.UnloadSceneAsync("Menu");

        SceneManager.LoadScene(sceneToLoad);
    }

    public void ResetScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void ExitGame()
    {
        Application.Quit();
    }
}
