/*
 * Polls at each check interval until the tracked character's x reaches the activation distance. It
 * then shows the target object once for a short period and hides it again.
 */
using UnityEngine;
using System.Collections;

public class AktivasyonKontrol : MonoBehaviour
{
    public Transform karakter;
    public GameObject hedefObjem;
    public float aktivasyonMesafesi = 50f;
    public float kontrolSuresi = 0.2f;
    public float pasifSuresi = 0.2f;
    private bool aktiflestirildi = false;

    void Start()
    {
        StartCoroutine(KonumKontrol());
    }

    IEnumerator KonumKontrol()
    {
        do
        {
            // The first position check happens only after one full wait.
            yield return new WaitForSeconds(kontrolSuresi);
        }
        while (karakter.position.x < aktivasyonMesafesi || aktiflestirildi);

        hedefObjem.SetActive(true);
        aktiflestirildi = true;

        yield return new WaitForSeconds(pasifSuresi);

        hedefObjem.SetActive(false);
    }
}
