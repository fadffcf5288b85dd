/*
 * Activates the next-level button timeline when a collider tagged "smallwhiteplate" enters this
 * object's 3D trigger.
 */
using UnityEngine;

public class activatenextlvlbuttonLvl3 : MonoBehaviour
{
    [SerializeField]
    private GameObject nxtlvlbuttontimeline;
    private void OnTriggerEnter(Collider trigger)
    {
        if (trigger.tag == "smallwhiteplate")
        {
            nxtlvlbuttontimeline.SetActive(true);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void nxtbtn()
    {
        nxtlvlbuttontimeline.SetActive(true);
    }
}
