using UnityEngine;

public class Volume : MonoBehaviour
{
    public float volume;

    private void Awake()
    {
        DontDestroyOnLoad(this);
        
    }
    // Start is called before the first frame update
    void Start()
    {
        // Starts from the listener's current level. VolumeHandle then overwrites it every frame.
        volume = AudioListener.volume;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
