using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class VolumeHandle : MonoBehaviour
{
    float sliderVolume;

    private void Awake()
    {
        // Needs an object named VolumeHandler carrying Volume in the scene, or this throws.
        sliderVolume = GameObject.Find("VolumeHandler").GetComponent<Volume>().volume;
    }
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Slider>().value = sliderVolume;
    }

    // Update is called once per frame
    void Update()
    {
        // Writes the value back every frame so the persistent Volume keeps it for the next scene.
        sliderVolume = GetComponent<Slider>().value;
        AudioListener.volume = sliderVolume;
        GameObject.Find("VolumeHandler").GetComponent<Volume>().volume = sliderVolume;
    }
}
