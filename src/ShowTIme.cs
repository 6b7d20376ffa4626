using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Kept alive across scene loads so the race time read from timeText can later be written into
/// winText on the results screen.
/// </summary>
public class ShowTIme : MonoBehaviour
{
    private string time;
    public Text timeText;
    public Text winText;

    private void Awake()
    {
        DontDestroyOnLoad(this);
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (SceneManager.GetActiveScene().name == "Racetrack 3 laps" || SceneManager.GetActiveScene().name == "Racetrack 1 laps")
        {
            GetTime();
        }
    }
    // Guarda o tempo da corrida
    public void GetTime()
    {
        // Copies the on-screen text as shown, so it keeps the "mm:ss:ff" form Timer1 writes.
        time = timeText.text;
    }
    // Atribui o tempo guardado ao texto
    public void SetTime()
    {
        winText.text = time;
    }
}
