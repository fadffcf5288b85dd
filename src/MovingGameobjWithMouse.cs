/*
 * Lets the player drag this object with the mouse while keeping its distance from the camera
 * unchanged.
 */
using UnityEngine;

public class MovingGameobjWithMouse : MonoBehaviour
{
    private Vector3 pos_move;
    private float distance_to_screen;

    void OnMouseDrag()
    {
        // Screen-space z is the object's depth from the camera, and reusing it keeps the object on
        // its current plane while dragging.
        distance_to_screen = Camera.main.WorldToScreenPoint(gameObject.transform.position).z;
        pos_move = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance_to_screen));
        transform.position = pos_move;

    }
}
