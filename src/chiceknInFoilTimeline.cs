using UnityEngine;

public class chiceknInFoilTimeline : MonoBehaviour
{

    public MovingGameobjWithMouse movingUIwithMouse;
    // Start is called before the first frame update
    void Start()
    {
        // Dragging is switched on when this object's Start runs, not before.
        movingUIwithMouse.enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
