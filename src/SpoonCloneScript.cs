/*
 * Shows hand1 after an inspector-set delay, and a click swaps it for hand2. A 3D trigger contact
 * plays the timeline, hides hand2 and deactivates this object three seconds later.
 */
using UnityEngine;

public class SpoonCloneScript : MonoBehaviour
{
    [SerializeField]
    private GameObject spoonlcloneTimline;
    [SerializeField]
    private GameObject sauce;
    [SerializeField]
    private GameObject hand1;
    [SerializeField]
    private GameObject hand2;
    [SerializeField]
    private float handACtivationTime;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("activateHand1",handACtivationTime);
    }
    /// <summary>
    /// There is no tag check, so every trigger entry queues another deactivation call.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        spoonlcloneTimline.SetActive(true);
        Invoke("disableGameobject",3f);
        hand2.SetActive(false);
    }
    void disableGameobject()
    {
        gameObject.SetActive(false);
    }
    void activateHand1()
    {
        hand1.SetActive(true);
    }
    private void OnMouseDown()
    {
        hand2.SetActive(true);
        hand1.SetActive(false);
    }
}
