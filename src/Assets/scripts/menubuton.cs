using UnityEngine;
using UnityEngine.SceneManagement;


public class SceneSwitcher : MonoBehaviour
{
    void Update()
    {
        // ESC tuşuna basıldığında menu sahnesine geçiş yap
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SwitchToMenuScene();
        }
    }
     private void SwitchToMenuScene()
    {
        // The "menu" scene must be listed in Build Settings to load.
        SceneManager.LoadScene("menu");
    }
}
