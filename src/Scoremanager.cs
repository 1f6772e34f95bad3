/*
 * Keeps one score, shared by all instances in a static field and clamped at zero, and writes it to
 * the win or lose text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scoremanager : MonoBehaviour {
    public static Scoremanager _instance;
    public Text youwonscoretext;
    public Text youlosescoretext1;
    public static int Score;

    // Use this for initialization
    void Start()
    {

        // The first instance to start keeps the static reference.
        if (_instance == null)
        {
            _instance = this;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void scoreadd(int points)
    {
        Score += points;

        if (Score <= 0)
        {
            Score = 0;
        }
        youwonscoretext.text = "" + Score;

    }
    public void scoredecrease(int points)
    {
        Score -= points;
        // A score of 3 minus 5 gives -2, which is clamped to 0.
        if (Score <= 0)
        {
            Score = 0;
        }
        youlosescoretext1.text = "" + Score;
    }
}
