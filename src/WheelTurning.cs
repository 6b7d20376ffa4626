/*
 * Rotates the object around its z axis while a left or right button is held. LeftPressed and
 * RightPressed set pressed to 1 or -1, and the release methods set it to 0. While released, the
 * object copies the world rotation of the object tagged Blue every frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class WheelTurning : MonoBehaviour
{
    //Força de rotação
    public float turning = 0.001f;
    public float turningx = 3f;
    private int pressed;
    private float zRotation;
    private float xRotation;
    private float angle = 50f;


    private Transform car;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (pressed == 1)
        {
            angle += turning * Time.deltaTime * 0.1f;
            // angle starts at 50 and the increment is tiny and non-negative, so the clamp holds it
            // at 28 from the first pressed frame.
            angle = Mathf.Clamp(angle, 0, 28);

            transform.localRotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        if (pressed == -1)
        {
            angle += turning * Time.deltaTime * 0.1f;
            angle = Mathf.Clamp(angle, 0, 28);

            transform.localRotation = Quaternion.AngleAxis(angle, Vector3.back);
        }

        if (pressed == 0)
        {
            RotateBack();
        }
    }


    public void LeftPressed()
    {
        pressed = 1;
    }

    public void LeftReleased()
    {
        pressed = 0;
    }

    public void RightPressed()
    {
        pressed = -1;
    }

    public void RightReleased()
    {
        pressed = 0;
    }

    public void RotateBack()
    {
        transform.eulerAngles = GameObject.FindWithTag("Blue").transform.eulerAngles;
    }

}
