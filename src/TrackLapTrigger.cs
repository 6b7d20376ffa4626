/*
 * Hands this trigger to any entering CarLapCounter; next chains the triggers in sequence.
 */
using UnityEngine;

public class TrackLapTrigger : MonoBehaviour
{

    public TrackLapTrigger next;


    private void OnTriggerEnter2D(Collider2D other)
    {
        CarLapCounter car = other.gameObject.GetComponent<CarLapCounter>();

        if (car) car.OnLapTrigger(this);
    }
}
