/*
 * Runs a three-second start countdown. Four cars, the race clock (Timer1) and three buttons stay
 * disabled while OnGUI draws the remaining seconds and the countdown clip plays. When the count
 * reaches zero, all of them are enabled again. Update drives DecreaseTime every frame, and OnGUI
 * reads the same _totalTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public AudioClip countdown;
    public AudioSource countdownSource;

    private float _currentTime;
    private float _totalTime = 3; 

    public Car2DController player;
    public AICarMovement greenCar;

    GUIStyle style = new GUIStyle();

    public Transform button1;
    public Transform button2;
    public Transform button3;

    private void Awake()
    {
        // This is done in Awake so Timer1 is off before its Start runs; its Start then runs only
        // when it is re-enabled at the end of the count.
        GameObject.Find("GameManager").GetComponent<Timer1>().enabled = false;
    }
    // Start is called before the first frame update
    void Start()
    {
        GameObject.Find("Baja buggy blue").GetComponent<Car2DController>().enabled = false;
        GameObject.Find("Baja buggy green").GetComponent<AICarMovement>().enabled = false;
        GameObject.Find("Baja buggy red").GetComponent<AICarMovement>().enabled = false;
        GameObject.Find("Baja buggy yellow").GetComponent<AICarMovement>().enabled = false;

        style.fontSize = 100;
        style.normal.textColor = Color.white;

        countdownSource.clip = countdown;

        button1.GetComponent<Button>().interactable = false;
        button2.GetComponent<Button>().interactable = false;
        button3.GetComponent<Button>().interactable = false;

        

    }

    // Update is called once per frame
    void Update()
    {
        DecreaseTime();
    }

    void OnGUI()
    {
        if (_totalTime > 0)
        {
            GUI.Label(new Rect(Screen.width / 2, Screen.height / 2 - 50, 600, 400), "" + _totalTime, style);
        }
    }

    /// <summary>
/// Responsável por diminui o tempo
/// </summary>
    private void DecreaseTime()
    {
        // The clip starts only while the count still reads 3, and it starts again if it ends
        // before the first second has passed.
        if (!countdownSource.isPlaying && _totalTime == 3)
        { 
            countdownSource.Play();
        }

        _currentTime += Time.deltaTime;

        // Time beyond one second is dropped when _currentTime resets to 0, so each step lasts at
        // least a full second.
        if (_currentTime >= 1)
        {
            // The display goes 3, 2, 1, and the step after 1 sets 0 and releases everything.
            // _currentTime is not reset here, so this branch runs again on every later frame.
            if (_totalTime - 1 <= 0)
            {
                _totalTime = 0;
                GameObject.Find("Baja buggy blue").GetComponent<Car2DController>().enabled = true;
                GameObject.Find("Baja buggy green").GetComponent<AICarMovement>().enabled = true;
                GameObject.Find("Baja buggy red").GetComponent<AICarMovement>().enabled = true;
                GameObject.Find("GameManager").GetComponent<Timer1>().enabled = true;
                GameObject.Find("Baja buggy yellow").GetComponent<AICarMovement>().enabled = true;

                button1.GetComponent<Button>().interactable = true;
                button2.GetComponent<Button>().interactable = true;
                button3.GetComponent<Button>().interactable = true;

                return;
            }
            _totalTime--;
            _currentTime = 0;

        }

    }
}
