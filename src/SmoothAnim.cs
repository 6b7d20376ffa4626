/*
 * Makes the object's uniform scale swell and then shrink once after it leaves one of a set of
 * tagged triggers, and plays the jump sound through the Sounds component on the same object.
 * OnTriggerExit2D starts the effect by clearing hasJumped; Update then calls Breath each frame
 * until the scale is back at InitScale, which sets hasJumped again. Which tags start or stop the
 * effect depends on the active scene name, and in any other scene nothing happens.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SmoothAnim : MonoBehaviour
{
    const float TargetScale = 1.15f;
    const float InitScale = 1.0f;

    const int FramesCount = 17;
    const float AnimationTimeSeconds = 1.2f; // Tempo da animação

    float _currentScale = InitScale;

    float scale;
    float speedPercent;
    Vector3 carScale;
    Rigidbody2D rb;

    /// <summary>
    /// Step of 0.15/17, about 0.0088, so the rise and the fall each take about 17 Update calls, and
    /// their real duration follows the frame rate.
    /// </summary>
    float _dx = (TargetScale - InitScale) / FramesCount;
    bool _upScale = true;

    private Car2DController carcontroll;
    private Sounds sound;
    public bool hasJumped = true;

    public void Breath()
    {
        if (!hasJumped)
        {
            if (_upScale)
            {
                _currentScale += _dx;
                if (_currentScale > TargetScale)
                {
                    _upScale = false;
                    _currentScale = TargetScale;
                }

                transform.localScale = Vector3.one * _currentScale;
            }

            // When the up branch flips _upScale at the peak, this branch runs in the same call, so
            // the peak frame shows TargetScale minus one step.
            if (!_upScale)
            {
                _currentScale -= _dx;
                if (_currentScale < InitScale)
                {
                    _upScale = true;
                    _currentScale = InitScale;
                }

                transform.localScale = Vector3.one * _currentScale;

                // The down branch clamps to exactly InitScale, so this comparison holds on the
                // frame the fall ends, which ends the effect.
                if (transform.localScale == Vector3.one * InitScale)  // One e o normal, mais é igual a 1
                {
                    hasJumped = true;
                }

            }
        }
    }
    void Start()
    {
        sound = GetComponent<Sounds>();
        carcontroll = GetComponent<Car2DController>();
        rb = GetComponent<Rigidbody2D>();
       
    }

    // Update is called once per frame
    void Update()
    {
        // Speed as a percentage of speedForce; for example, velocity 6 with speedForce 12 gives
        // 50.
        speedPercent = (rb.velocity.magnitude * 100) / carcontroll.speedForce;

        if (!hasJumped)
        {
            Breath();
        }
    }


    public void OnTriggerExit2D(Collider2D other)
    {

        if (SceneManager.GetActiveScene().name == "Racetrack 3 laps")
        {
            if (other.gameObject.tag == "11" || other.gameObject.tag == "15" || other.gameObject.tag == "53" || other.gameObject.tag == "83" || other.gameObject.tag == "105")
            {
                scale = TargetScale * (speedPercent) / 100;
                hasJumped = false;
                sound.JumpingSound();
            }
            else if (other.gameObject.tag == "12" || other.gameObject.tag == "16" || other.gameObject.tag == "54" || other.gameObject.tag == "84" || other.gameObject.tag == "106")
            {
                // Setting hasJumped here stops Breath wherever the scale currently is, and
                // _currentScale and _upScale carry over into the next jump.
                hasJumped = true;
                
            }

        }
        else if(SceneManager.GetActiveScene().name == "Closed 1 laps")
        {
            if (other.gameObject.tag == "1" || other.gameObject.tag == "22")
            {
                scale = TargetScale * (speedPercent) / 100;
                hasJumped = false;
                sound.JumpingSound();
            }
            else if (other.gameObject.tag == "2" || other.gameObject.tag == "23")
            {
                hasJumped = true;
            }
        }


    }
}
