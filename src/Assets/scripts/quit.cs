/*
 * Exposes a public method that quits the running application when called.
 */
using UnityEngine;

public class OyunKapat : MonoBehaviour
{
    public void OyunuKapat()
    {
        Application.Quit();
    }
}
