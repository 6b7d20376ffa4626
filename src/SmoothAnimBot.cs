/*
 * Swells and then shrinks the AI car's uniform scale once after it leaves one of a set of tagged
 * triggers. Each frame Update recomputes speedPercent and the peak scale from the Rigidbody2D
 * speed and AICarMovement.maxSpeed before calling Breath, so the peak follows the current speed
 * during the rise. OnTriggerExit2D starts the effect by clearing hasJumped, with the active scene
 * name choosing which tags apply. Breath sets hasJumped again once the scale is back at InitScale.
 * No sound is played.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SmoothAnimBot : MonoBehaviour
{
    const float TargetScale = 1.1f;
    const float InitScale = 1.0f;

    const int FramesCount = 15;
    const float AnimationTimeSeconds = 1.2f; // Tempo da animação
   

    float _currentScale = InitScale;
    float _deltaTime = AnimationTimeSeconds / FramesCount;


    float scale;
    float speedPercent;
    Rigidbody2D rb;

    /// <summary>
    /// Step of 0.1/15, about 0.0067 per Update call.
    /// </summary>
    float _dx = (TargetScale - InitScale) / FramesCount;
    bool _upScale = true;

    private AICarMovement carcontroll;
    public bool hasJumped = true;

    public void Breath()
    {
        if (!hasJumped)
        {
            // At a standstill scale is 1.0, so the first step overshoots, clamps to 1.0, and the
            // down branch ends the effect in that same call.
            if (_upScale)
            {
                _currentScale += _dx;
                // The peak is scale, recomputed every frame. At full maxSpeed it is 1.1, at 50% 1.05.
                if (_currentScale > scale)
                {
                    _upScale = false;
                    _currentScale = scale;
                }

                transform.localScale = Vector3.one * _currentScale;
            }

            if (!_upScale)
            {
                _currentScale -= _dx;
                if (_currentScale < InitScale)
                {
                    _upScale = true;
                    _currentScale = InitScale;
                }

                transform.localScale = Vector3.one * _currentScale;

                if (transform.localScale == Vector3.one * InitScale)  // One e o normal, mais é igual a 1
                {
                    hasJumped = true;
                }

            }
        }
    }
    void Start()
    {
        carcontroll = GetComponent<AICarMovement>();
        rb = GetComponent<Rigidbody2D>();

    }

    // Update is called once per frame
    void Update()
    {
        // For example, velocity 2.5 with maxSpeed 5 gives 50; above maxSpeed the percentage passes
        // 100 and the peak passes TargetScale.
        speedPercent = (rb.velocity.magnitude * 100) / carcontroll.maxSpeed;
        // From InitScale at a standstill up to TargetScale at maxSpeed.
        scale = InitScale + (TargetScale - InitScale) * (speedPercent) / 100;
        // scale is computed first so that Breath compares against this frame's speed.
        if (!hasJumped)
        {
            Breath();
        }
    }


    public void OnTriggerExit2D(Collider2D other)
    {
        if (SceneManager.GetActiveScene().name == "Racetrack 3 laps")
        {
            if(other.gameObject.tag == "11" || other.gameObject.tag == "15" || other.gameObject.tag == "53" || other.gameObject.tag == "83" || other.gameObject.tag == "105")
            {
                hasJumped = false;
                Debug.Log(other.gameObject.tag);
            }
            else if (other.gameObject.tag == "12" || other.gameObject.tag == "16" || other.gameObject.tag == "54" || other.gameObject.tag == "84" || other.gameObject.tag == "106")
            {
                // This stops Breath wherever the scale currently is, and _currentScale and
                // _upScale carry over into the next jump.
                hasJumped = true;

            }
            
        }
        else if (SceneManager.GetActiveScene().name == "Closed 1 laps")
        {
            if (other.gameObject.tag == "1" || other.gameObject.tag == "22")
            {
                hasJumped = false;
            }
            else if (other.gameObject.tag == "2" || other.gameObject.tag == "23")
            {
                hasJumped = true;
            }
        }
    }
}
