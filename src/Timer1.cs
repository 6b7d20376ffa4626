using UnityEngine;
using UnityEngine.UI;

public class Timer1 : MonoBehaviour
{
    private float startTime;
    private float ellapsedTime;
    private float timePaused;

    public bool isTimerPaused;
    public bool raceHasEnded;

    public Text guiTimer;


    /// <summary>
    /// Since Timer disables this in Awake, Start runs only when the countdown enables it, so the
    /// clock starts from 0.
    /// </summary>
    private void TimerStart()
    {
        startTime = Time.time;
    }


    // Start is called before the first frame update
    void Start()
    {
        TimerStart();
        raceHasEnded = false;
    }

    // Update is called once per frame
    void Update()
    {
        ellapsedTime = Time.time - startTime;

        float minutes = Mathf.Floor(ellapsedTime / 60);
        float seconds = Mathf.Floor(ellapsedTime % 60);
        // Hundredths of a second. For example, 75.456 s gives minutes 1, seconds 15 and
        // fraction 45, shown as "01:15:45".
        float fraction = Mathf.Floor((ellapsedTime * 100) % 100);

        // update Timer UI
        guiTimer.text = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);

    }

    private void TimerPause()
    {
        if (isTimerPaused)
            timePaused = ellapsedTime;
        else
            ellapsedTime = timePaused;
    }

    /// <summary>
    /// Returns the elapsed time from the last Update, not a fresh reading.
    /// </summary>
    public float EndRace()
    {
        return ellapsedTime;
    }
}
