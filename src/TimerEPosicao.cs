/*
 * Persists across scene loads, carrying a race time string and a position number.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TimerEPosicao : MonoBehaviour
{
    public Text tempo;
    public string time;
    public int facePosicao;


    private void Awake()
    {
        DontDestroyOnLoad(this);
    }

    void Update()
    {
         
    }
}
