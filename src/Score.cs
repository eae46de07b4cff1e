/*
 * Writes the static points total, raised by citizens, into this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public static int points;
    public Font font;

    private Text scoreText;
    void Awake()
    {
        scoreText = GetComponent<Text>();
    }
    void Update()
    {
        scoreText.text = "Score: " + points;
    }
}
