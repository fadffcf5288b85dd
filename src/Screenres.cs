/*
 * Sets the attached camera to a fixed 3:4 width-to-height aspect at startup.
 */
using UnityEngine;


public class Screenres : MonoBehaviour
{
    Camera cam;

    private void Start()
    {
        cam = GetComponent<Camera>();
        cam.aspect = 0.75f;
    }
    void Update()
    {

    }
}
