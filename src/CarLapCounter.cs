using UnityEngine;
using UnityEngine.SceneManagement;

public class CarLapCounter : MonoBehaviour
{
    // Linha de largada e chegada; os gatilhos formam um anel por next
    public TrackLapTrigger first;
    public string resultsScene;
    public int lap;

    private TrackLapTrigger nextTrigger;
    private bool crossedStart;
    private bool finished;

    // Start is called before the first frame update
    void Start()
    {
        nextTrigger = first;
    }

    // Called by TrackLapTrigger when this buggy enters it
    public void OnLapTrigger(TrackLapTrigger trigger)
    {
        // A trigger out of order counts for nothing
        if (finished || trigger != nextTrigger)
        {
            return;
        }
        nextTrigger = trigger.next;

        if (trigger != first)
        {
            return;
        }
        // The start counts no lap
        if (!crossedStart)
        {
            crossedStart = true;
            return;
        }

        lap++;
        if (lap == FindObjectOfType<TypeAndLaps>().laps)
        {
            Finish();
        }
    }

    private void Finish()
    {
        finished = true;

        // One more than the buggies that finished before it in this race
        int place = 0;
        foreach (CarLapCounter car in FindObjectsOfType<CarLapCounter>())
        {
            if (car.finished)
            {
                place++;
            }
        }

        if (gameObject.tag == "Blue")
        {
            TimerEPosicao result = GameObject.Find("FacebookObjects").GetComponent<TimerEPosicao>();
            result.time = result.tempo.text;
            result.facePosicao = place;
            SceneManager.LoadScene(resultsScene);
        }
    }
}
