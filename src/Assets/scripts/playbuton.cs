using UnityEngine;
using UnityEngine.SceneManagement;

    public class playbuton: MonoBehaviour
    {
    public void sahneyiAc(string scaneName){
        SceneManager.LoadScene(scaneName);

    }


    }
