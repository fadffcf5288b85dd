/*
 * Lets the spoon be dragged with the mouse. The first drag starts FirstTimeline, and touching a
 * trigger tagged "plate" starts SecondTimeline and shows the chilli object.
 */
using UnityEngine;

public class SpoonForAllSChilli : MonoBehaviour
{
    [SerializeField]
    private GameObject FirstTimeline;
    [SerializeField]
    private GameObject SecondTimeline;
    [SerializeField]
    private GameObject chilli;
    private Vector3 pos_move;
    private float distance_to_screen;
    /// <summary>
    /// This is never reset, so later drags only move the object.
    /// </summary>
    private bool FirstClick = true;

    void OnTriggerEnter(Collider trigger)
    {
        if (trigger.tag == "plate")
        {
            SecondTimeline.SetActive(true);
            chilli.SetActive(true);
        }

    }
    void OnMouseDrag()
    {

        if (FirstClick)
        {
            FirstTimeline.SetActive(true);
            FirstClick = false;
        }
        // Keeps the object's camera depth so the mouse maps onto its current plane.
        distance_to_screen = Camera.main.WorldToScreenPoint(gameObject.transform.position).z;
        pos_move = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance_to_screen));
        transform.position = pos_move;



    }

}
