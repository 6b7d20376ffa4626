using UnityEngine;
using UnityEngine.UI;

public class SetTimer : MonoBehaviour
{

    public Text contador;
    // Start is called before the first frame update
    void Start()
    {
        // Read once at Start from the persistent TimerEPosicao on the object named
        // "FacebookObjects".
        contador.text = GameObject.Find("FacebookObjects").GetComponent<TimerEPosicao>().time;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
