/*
 * Shows lost lives as angel markers: Awake copies the static CurrentLives, lowered by citizens,
 * into lives, so the display changes on the next scene load; Update then shows one angel per lost
 * life.
 */
using UnityEngine;

public class Lives : MonoBehaviour
{
    public static float lives = 3;
    public static float CurrentLives = 3;
    public GameObject angel1, angel2, angel3, GameOver;

    void Awake()
    {
        lives = CurrentLives;
        angel1.SetActive(false); angel2.SetActive(false); angel3.SetActive(false); GameOver.SetActive(false);
    }

    void Update()
    {
        if (lives < 0) { lives = 0; }

        // Cases compare the float exactly, so any value other than 3, 2, 1 or 0 leaves the markers
        // as they are.
        switch (lives)
        {
            case 3:
                angel1.SetActive(false); angel2.SetActive(false); angel3.SetActive(false); GameOver.SetActive(false);
                break;
            case 2:
                angel1.SetActive(true); angel2.SetActive(false); angel3.SetActive(false); GameOver.SetActive(false);
                break;
            case 1:
                angel1.SetActive(true); angel2.SetActive(true); angel3.SetActive(false); GameOver.SetActive(false);
                break;
            case 0:
                angel1.SetActive(true); angel2.SetActive(true); angel3.SetActive(true); GameOver.SetActive(true); Time.timeScale = 0;
                break;
        }
    }
}
