using UnityEngine;


public class Sounds : MonoBehaviour
{
    //Sons
    private AudioSource audioSource1;
    private AudioSource audioSource2;
    private AudioSource audioSource3;
    private AudioSource audioSource4;
    private AudioSource audioSource5;
    private AudioSource audioSource6;

    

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
         audioSource1 = soundPrefabCol.GetComponent<AudioSource>();
         audioSource2 = soundPrefabAc.GetComponent<AudioSource>();
         audioSource3 = soundPrefabBr.GetComponent<AudioSource>();
         audioSource4 = soundPrefabEn.GetComponent<AudioSource>();
         audioSource5 = soundPrefabRv.GetComponent<AudioSource>();
         audioSource6 = soundPrefabJmp.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
     }


    void OnCollisionEnter2D(Collision2D collision)
    {
        // Wall hits sound only for the object tagged Blue, while car-to-car hits sound for any
        // car. Both share audioSource1.
        if (collision.gameObject.tag == "Hit" && this.gameObject.tag == "Blue")
        {
            audioSource1.clip = collisions;
            if (!audioSource1.isPlaying)
            {
                audioSource1.Play();
            }
        }
        if(collision.gameObject.tag == "Green" || collision.gameObject.tag == "Red" || collision.gameObject.tag == "Blue")
        {
            audioSource1.clip = collisionCars;
            if (!audioSource1.isPlaying)
            {
                audioSource1.Play();
            }
        }
    }

    //Acelerar
    public void AcceleratingSound()
    {
        audioSource2.clip = accelerate;
        // This class sets hasBeenPLayed but never clears it, so the accelerate clip plays at most
        // once unless another script resets the flag. Later calls only resume audioSource4.
        if (!audioSource2.isPlaying && !hasBeenPLayed)
        {
            audioSource2.Play();
            audioSource4.Pause();
            hasBeenPLayed = true;

        }
        else if (!audioSource4.isPlaying)
        {
            audioSource4.Play();

        }
     }


    //Travar
    public void ReversingSound()
    {
        audioSource5.clip = reverse;
        // Plays only for the object tagged Blue, and only when it is almost stopped (under 1 unit
        // per second).
        if (!audioSource5.isPlaying && !hasBeenPLayed3 && rb.velocity.magnitude < 1 && this.gameObject.tag == "Blue")
        {
            audioSource5.Play();
            audioSource4.Pause();
            hasBeenPLayed3 = true;
        }
        else if (!audioSource4.isPlaying)
        {
            audioSource4.Play();

        }
    }

    public void BreakingSound()
    {
        audioSource3.clip = drift;
        // hasBeenPLayed4 is never set here, so only outside code can block this clip.
        if (!audioSource3.isPlaying && !hasBeenPLayed4)
        {
            audioSource3.Play();
        }

    }

    /// <summary>
    /// audioSource4 is paused while the jump clip starts, and it resumes on a later call once the
    /// jump clip is already playing.
    /// </summary>
    public void JumpingSound()
    {
        audioSource6.clip = jump;
        if (!audioSource6.isPlaying)
        {
            audioSource6.Play();
            audioSource4.Pause();
        }
        else if (!audioSource4.isPlaying)
        {
            audioSource4.Play();

        }
    }
}
