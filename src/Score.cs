using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    /// <summary>
    /// Static, so the score survives scene reloads.
    /// </summary>
    public static int points;
    public Font font;

    private Text s;
    void Awake()
    {
        s = GetComponent<Text>();
    }
    void Update()
    {
        s.text = "Score: " + points.ToString();
    }
}
