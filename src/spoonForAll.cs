/*
 * Makes the spoon mouse-draggable. The first drag starts FirstTimeline and hides hand1, and
 * entering a trigger tagged "plate" starts SecondTimeline.
 */
using UnityEngine;

public class spoonForAll : MonoBehaviour
{
    [SerializeField]
    private GameObject FirstTimeline;
    [SerializeField]
    private GameObject SecondTimeline;
    [SerializeField]
    private GameObject hand1;
    private Vector3 pos_move;
    private float distance_to_screen;
    private bool FirstClick = true;

    void OnTriggerEnter(Collider trigger)
    {
        // Unlike the drag start, this has no one-time guard and fires on every entry.
        if (trigger.tag == "plate")
        {
            SecondTimeline.SetActive(true);
            
        }

    }
    void OnMouseDrag()
    {
        
        // Runs only on the first drag frame, since FirstClick is cleared inside.
        if (FirstClick)
        {
            FirstTimeline.SetActive(true);
            FirstClick = false;
            hand1.SetActive(false);
        }
        // Uses the object's screen depth so the drag stays on its current plane.
        distance_to_screen = Camera.main.WorldToScreenPoint(gameObject.transform.position).z;
        pos_move = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance_to_screen));
        transform.position = pos_move;

        

    }
}
