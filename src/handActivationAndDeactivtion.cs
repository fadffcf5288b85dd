/*
 * Shows hand hints while the player drags an object onto a "plate"-tagged 3D trigger. OnMouseDrag
 * only raises a flag, and Update consumes it. Before the object reaches the plate, Update hides
 * hand1 and shows hand2; once it has, Update hides both. Releasing the mouse before the plate
 * hides hand2 and brings hand1 back 0.6 seconds later.
 */
using UnityEngine;

public class handActivationAndDeactivtion : MonoBehaviour
{

    [SerializeField]
    private GameObject hand1;
    [SerializeField]
    private GameObject hand2;
    private bool IsDragging;
    private bool triggered;
    public float Hand1ActivateDelay;
    public bool actiavteHand1Delay = true;

    private void OnTriggerEnter(Collider other)
    {

        if (other.tag == "plate")
        {
            // Nothing in this class sets it back to false, so after the first contact every later
            // drag counts as placed.
            triggered = true;
        }

    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (IsDragging == true)
        {

            if (triggered == false)
            {
                hand1.SetActive(false);
                hand2.SetActive(true);
                IsDragging = false;

            }
            else if (triggered == true)
            {
                hand1.SetActive(false);
                hand2.SetActive(false);
                IsDragging = false;
                // This runs on every drag frame after placement, so only the last frame's call is kept.
                if(actiavteHand1Delay)
                {
                    CancelInvoke("starthand1");
                    Invoke("starthand1", Hand1ActivateDelay);
             
                }
           

            }


        }

    }




    void OnMouseDrag()
    {

        IsDragging = true;
    }

    void starthand1()
    {
        hand1.SetActive(true);
    }

    void OnMouseUp()
    {

        if (triggered == false)
        {
            hand2.SetActive(false);
            Invoke("starthand1", 0.6f);

        }
        else if (triggered == true)
        {
        }
    }
}
