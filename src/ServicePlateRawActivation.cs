/*
 * Shows a sequence of hand hints around a plate. hand1 can appear after a delay, or whenever this
 * object's x equals the configured value. A click swaps hand1 for hand2, and a 3D trigger hit
 * shows the plate, removes this object and hides hand2.
 */
using UnityEngine;

public class ServicePlateRawActivation : MonoBehaviour
{
    [SerializeField]
    GameObject hand1;
    [SerializeField]
    GameObject hand2;
    [SerializeField]
    GameObject plate;
    [SerializeField]
    private float hand1AvtivationTime;
    private bool hand1active;
    private Vector2 objectPos;
    private Vector2 PostPosition;

    
    [SerializeField]
    private float PostPositionValue;
    private float objectPosValue;

    private void OnMouseDown()
    {
        hand1.SetActive(false);
        hand2.SetActive(true);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        plate.SetActive(true);
    }
    private void OnTriggerEnter(Collider other)
    {
        plate.SetActive(true);
        // Destroy takes effect at the end of the frame, so the next line still runs.
        Destroy(gameObject);
        hand2.SetActive(false);
    }
    // Start is called before the first frame update
    void Start()
    {
        // This is a one-time delayed check, and it shows hand1 only if the position test already
        // holds at that moment.
        Invoke("ACtivateHand1", hand1AvtivationTime);
        PostPosition.x = PostPositionValue;
        objectPos.x = objectPosValue;

        if (!hand1)
        {
            ACtivateHand1();
            hand1active = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        objectPos = transform.position;
        // hand1 is shown only when x matches PostPositionValue exactly, and it is checked again
        // every frame.
        if(objectPos.x==PostPosition.x)
        {
            hand1.SetActive(true);
        }

    }

    void ACtivateHand1()
    {
        if(objectPos.x==PostPosition.x)
        {
            hand1.SetActive(true);
        }
    }
    
}
