/*
 * Counts a distance-based score for a character and can save it to PlayerPrefs.
 */
using UnityEngine;
using TMPro;

public class SkorKontrol : MonoBehaviour
{
    public Transform karakter;
    public TextMeshProUGUI skorText;
    public float mesafeArtisi = 10f;
    public float toplamMesafe;
    public int skor;

    private void Update()
    {
        float karakterKonumX = karakter.position.x;

        if (karakterKonumX >= toplamMesafe + mesafeArtisi)
        {
            // Stores the actual x rather than the threshold, so with increment 10, reaching x = 12
            // sets the next threshold to 22.
            toplamMesafe = karakterKonumX;
            skor++;

            skorText.text = skor.ToString();
        }
    }

    public void SkoruSakla()
    {
        PlayerPrefs.SetInt("Skor", skor);
        PlayerPrefs.Save();
    }
}
