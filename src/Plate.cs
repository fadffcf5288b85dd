/*
 * Ends the plate step when this object meets anything tagged "plate" through 2D physics. It hides
 * both hands, this object and the referenced plate, and activates the oil timeline and the
 * fried-chicken object.
 */
using UnityEngine;

public class Plate : MonoBehaviour
{

    [SerializeField]
    private GameObject hand2;
    [SerializeField]
    private GameObject hand3;
    [SerializeField]
    private GameObject oilTimeline;
    [SerializeField]
    private GameObject plate;
    [SerializeField]
    private GameObject frychicken;
    [SerializeField]
    private GameObject fryingsound;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        Debug.Log("collision2d");
        if (collision.gameObject.tag == "plate")
        {
            hand3.SetActive(false);
            hand2.SetActive(false);
            oilTimeline.SetActive(true);
            gameObject.SetActive(false);
            plate.SetActive(false);
            frychicken.SetActive(true);
            
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log("trigger2d");
        if (collision.gameObject.tag == "plate")
        {
            hand3.SetActive(false);
            hand2.SetActive(false);
            oilTimeline.SetActive(true);
            gameObject.SetActive(false);
            plate.SetActive(false);
            frychicken.SetActive(true);
            
            // Starts the frying sound one second after the frying object appears. The collision
            // path above never schedules it.
            Invoke("startfrysound",1f);
        }
    }
    private void startfrysound()
    {
        fryingsound.SetActive(true);
    }
}
