using UnityEngine;


public class Sounds : MonoBehaviour
{
    //Sons
    private AudioSource collisionSource;
    private AudioSource accelerateSource;
    private AudioSource brakeSource;
    private AudioSource engineSource;
    private AudioSource reverseSource;
    private AudioSource jumpSource;

    

    public AudioClip reverse;
    public AudioClip collisions;
    public AudioClip collisionCars;
    public AudioClip accelerate;
    public AudioClip drift;
    public AudioClip jump;
    public AudioSource soundPrefabCol;
    public AudioSource soundPrefabAc;
    public AudioSource soundPrefabBr;
    public AudioSource soundPrefabEn;
    public AudioSource soundPrefabRv;
    public AudioSource soundPrefabJmp;


    // Components
    private Rigidbody2D rb;

    /// <summary>
    /// Applies only to hasBeenPLayed; the other three flags stay visible in the Inspector.
    /// </summary>
    [HideInInspector]
    public bool hasBeenPLayed;
    public bool hasBeenPLayed2;
    public bool hasBeenPLayed3;
    public bool hasBeenPLayed4;

    private float count = 0.5f;
    // Start is called before the first frame update
    void Start()
    {

        rb = GetComponent<Rigidbody2D>();

         // Each sound group has its own source so they do not cut each other off. Every source
         // must be assigned, or Start throws.
         collisionSource = soundPrefabCol.GetComponent<AudioSource>();
         accelerateSource = soundPrefabAc.GetComponent<AudioSource>();
         brakeSource = soundPrefabBr.GetComponent<AudioSource>();
         engineSource = soundPrefabEn.GetComponent<AudioSource>();
         reverseSource = soundPrefabRv.GetComponent<AudioSource>();
         jumpSource = soundPrefabJmp.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
     }


    void OnCollisionEnter2D(Collision2D collision)
    {
        // Wall hits sound only for the object tagged Blue, while car-to-car hits sound for any
        // car. Both share collisionSource.
        if (collision.gameObject.tag == "Hit" && this.gameObject.tag == "Blue")
        {
            collisionSource.clip = collisions;
            if (!collisionSource.isPlaying)
            {
                collisionSource.Play();
            }
        }
        if(collision.gameObject.tag == "Green" || collision.gameObject.tag == "Red" || collision.gameObject.tag == "Blue")
        {
            collisionSource.clip = collisionCars;
            if (!collisionSource.isPlaying)
            {
                collisionSource.Play();
            }
        }
    }

    //Acelerar
    public void AcceleratingSound()
    {
        accelerateSource.clip = accelerate;
        // This class sets hasBeenPLayed but never clears it, so the accelerate clip plays at most
        // once unless another script resets the flag. Later calls only resume engineSource.
        if (!accelerateSource.isPlaying && !hasBeenPLayed)
        {
            accelerateSource.Play();
            engineSource.Pause();
            hasBeenPLayed = true;

        }
        else if (!engineSource.isPlaying)
        {
            engineSource.Play();

        }
     }


    //Travar
    public void ReversingSound()
    {
        reverseSource.clip = reverse;
        // Plays only for the object tagged Blue, and only when it is almost stopped (under 1 unit
        // per second).
        if (!reverseSource.isPlaying && !hasBeenPLayed3 && rb.velocity.magnitude < 1 && this.gameObject.tag == "Blue")
        {
            reverseSource.Play();
            engineSource.Pause();
            hasBeenPLayed3 = true;
        }
        else if (!engineSource.isPlaying)
        {
            engineSource.Play();

        }
    }

    public void BreakingSound()
    {
        brakeSource.clip = drift;
        // hasBeenPLayed4 is never set here, so only outside code can block this clip.
        if (!brakeSource.isPlaying && !hasBeenPLayed4)
        {
            brakeSource.Play();
        }

    }

    /// <summary>
    /// engineSource is paused while the jump clip starts, and it resumes on a later call once the
    /// jump clip is already playing.
    /// </summary>
    public void JumpingSound()
    {
        jumpSource.clip = jump;
        if (!jumpSource.isPlaying)
        {
            jumpSource.Play();
            engineSource.Pause();
        }
        else if (!engineSource.isPlaying)
        {
            engineSource.Play();

        }
    }
}
