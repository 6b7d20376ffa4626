using UnityEngine;

public class AICarMovement : MonoBehaviour
{
    public float maxSpeed = 8f;
    // Pontos do percurso, em ordem
    public Transform[] waypoints;
    // How near a waypoint counts as reaching it
    public float reachDistance = 0.5f;

    private int current;

    // Components
    private Rigidbody2D rb;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 toWaypoint = waypoints[current].position - transform.position;
        if (toWaypoint.magnitude < reachDistance)
        {
            // After the last waypoint, the first again
            current = (current + 1) % waypoints.Length;
            toWaypoint = waypoints[current].position - transform.position;
        }

        // Faces the waypoint and drives to it at full speed
        transform.eulerAngles = new Vector3(0, 0, Mathf.Atan2(-toWaypoint.x, toWaypoint.y) * Mathf.Rad2Deg);
        rb.velocity = transform.up * maxSpeed;
    }
}
