using UnityEngine;

public class Car2DController : MonoBehaviour
{
    // Velocidade máxima para frente e de ré
    public float speedForce = 10f;
    public float reverseSpeed = 4f;
    // Aceleração, frenagem e giro em graus por segundo
    public float acceleration = 5f;
    public float brakeForce = 10f;
    public float torqueForce = 90f;

    // Botões na tela
    private bool accelerating;
    private bool braking;
    private int steering;

    // Velocidade ao longo de transform.up; negativa de ré
    private float speed;

    // Components
    private Rigidbody2D rb;
    private Sounds sound;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        sound = GetComponent<Sounds>();
    }

    // Update is called once per frame
    void Update()
    {
        if (accelerating)
        {
            speed = Mathf.MoveTowards(speed, speedForce, acceleration * Time.deltaTime);
            sound.AcceleratingSound();
        }
        else if (braking)
        {
            // Freia até parar, depois dá ré
            speed = Mathf.MoveTowards(speed, -reverseSpeed, brakeForce * Time.deltaTime);
            sound.BreakingSound();
            sound.ReversingSound();
        }
        else
        {
            speed = Mathf.MoveTowards(speed, 0, acceleration * Time.deltaTime);
        }

        // Turns only while moving, faster the faster it goes
        transform.eulerAngles += Vector3.forward * (steering * torqueForce * Time.deltaTime * speed / speedForce);
        rb.velocity = transform.up * speed;
    }

    public void AcceleratePressed()
    {
        accelerating = true;
    }

    public void AccelerateReleased()
    {
        accelerating = false;
    }

    public void BrakePressed()
    {
        braking = true;
    }

    public void BrakeReleased()
    {
        braking = false;
    }

    public void LeftPressed()
    {
        steering = 1;
    }

    public void LeftReleased()
    {
        steering = 0;
    }

    public void RightPressed()
    {
        steering = -1;
    }

    public void RightReleased()
    {
        steering = 0;
    }
}
