/*
 * Plays the audio source each time this object has moved 10 units along x, in either direction,
 * from where the sound last played.
 */
using UnityEngine;

public class SesEfekti : MonoBehaviour
{
    public AudioSource sesKaynagi;
    private float hareketArasiMesafe = 10f;
    private float sonKonumX;

    private void Start()
    {
        sonKonumX = transform.position.x;
    }

    private void Update()
    {
        float karakterKonumX = transform.position.x;

        if (Mathf.Abs(karakterKonumX - sonKonumX) >= hareketArasiMesafe)
        {
            sesKaynagi.Play();
            sonKonumX = karakterKonumX;
        }
    }
}
