/*
 * Turns on the oil step when this object touches anything tagged "plate" through 2D physics: it
 * hides both hand objects and activates the oil timeline object.
 */
using UnityEngine;

public class OilBottle : MonoBehaviour
{

    [SerializeField]
    private GameObject hand2;
    [SerializeField]
    private GameObject hand3;
    [SerializeField]
    private GameObject oilTimeline;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        Debug.Log("collision2d");
        if (collision.gameObject.tag == "plate")
        {
            hand3.SetActive(false);
            hand2.SetActive(false);
            oilTimeline.SetActive(true);
        }
    }
    /// <summary>
    /// Only this trigger path also deactivates this object, which stops further contacts from
    /// reaching it; the collision path above leaves it active.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "plate")
        {
            hand3.SetActive(false);
            hand2.SetActive(false);
            oilTimeline.SetActive(true);
            gameObject.SetActive(false);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
