/*
 * Guides a two-stage drag with hand hints: first onto a "plate"-tagged 3D trigger, then onto a
 * "smallwhiteplate" one. Dragging raises a flag that Update consumes. Before the first plate,
 * Update swaps hand1_3 for hand2; once the plate is reached, it disables vectorLerp and starts a
 * timer. After 9 seconds on that timer it shows hand3 until the small plate is reached, then stops
 * all Update work and brings hand1_3 back one second later.
 */
using UnityEngine;

internal class handControlsOnChickenLegsScene3 : MonoBehaviour
{
    [SerializeField]
    private GameObject hand1_3;
    [SerializeField]
    private GameObject hand2;
    [SerializeField]
    private GameObject hand3;
    [SerializeField]
    private GameObject hand1;
    private bool IsDragging;
    private bool triggered;
    public float Hand1ActivateDelay;
    private bool secondPlateTriggered;
    public VectorLerp vectorLerp;
    private float triggertime;
    private bool starttimer;
    public bool actiavteHand3Delay = true;
    private bool runupdate = true;
    public bool actiavtehand1_3 = true;
    private void OnTriggerEnter(Collider other)
    {

        if (other.tag == "plate")
        {
            triggered = true;
        }
        else if (other.tag == "smallwhiteplate")
        {
            secondPlateTriggered = true;
        }

    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // triggertime counts only after the main plate has been reached, and it freezes once
        // runupdate is cleared.
        if (runupdate == true && starttimer == true)
        {
         

            triggertime += Time.deltaTime;

         
        }
        if(runupdate == true)
        {
            TillTriggeringMainPlate();
            TillTriggeringSmallWhitePlate();
        }


    }

    void TillTriggeringMainPlate()
    {
        if (IsDragging == true)
        {

            if (triggered == false)
            {
                hand1_3.SetActive(false);
                hand2.SetActive(true);
                IsDragging = false;

            }
            else if (triggered == true)
            {
                vectorLerp.enabled = false;
                starttimer = true;

                hand1_3.SetActive(false);
                hand2.SetActive(false);
                IsDragging = false;
            }


        }
    }
    void TillTriggeringSmallWhitePlate()
    {
        // This runs every frame. At a triggertime of 8.9 nothing changes. From 9.0 on, the hint
        // swap repeats each frame until the small plate is reached.
        if (triggertime >= 9f)
        {
            if (secondPlateTriggered == false)
            {
                this.hand1.SetActive(false);

                hand1_3.SetActive(false);

                hand3.SetActive(true);

            }
            else if (secondPlateTriggered == true)
            {
                this.hand1.SetActive(false);
                hand3.SetActive(false);
                // Clearing runupdate ends both the timer and these checks, so the Invoke below is
                // scheduled once and not every frame.
                runupdate = false;
                if (actiavtehand1_3)
                {
                    Invoke("starthand1_3", 1f);
                }
             
         
            }


        }
    }



    void OnMouseDrag()
    {

        IsDragging = true;
    }

    void OnMouseUp()
    {

        if (triggered == false)
        {
            hand2.SetActive(false);
            Invoke("starthand1_3", 0.6f);

        }
        else if (triggered == true)
        {
        }
    }

    void starthand1_3()
    {
        hand1_3.SetActive(true);
    }

    void disableVectorLerp()
    {
        vectorLerp.enabled = false;
    }


}
