/*
 * Loads whichever scene name is passed in, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

    public class playbuton: MonoBehaviour
    {
    public void sahneyiAc(string sceneName){
        SceneManager.LoadScene(sceneName);

    }


    }
