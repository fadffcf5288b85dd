/*
 * Returns an object to where it was pressed. Mouse down records the position as the target, mouse
 * up records the current position as the start, and Update then moves it back over
 * timeToReachTarget seconds. Touching a collider tagged "plate" halts this movement until
 * resetlerp is called.
 */
using UnityEngine;

public class VectorLerp : MonoBehaviour
{
    public float timeToReachTarget = 0.5f;
    private float t;
    private Vector3 startPosition;
    private Vector3 target;
    private Vector3 defaultpos;
    private bool startlerp;
    private float lerptime;
    private bool lerping;
    private bool triggered;

    private void Start()
    {
        target = transform.position;
    }

    private void Update()
    {
        if (!triggered)
        {
            if (startlerp)
            {
                lerping = true;
                lerptime += Time.deltaTime;
                // t is the elapsed fraction of the duration: with 0.5 seconds and 0.1-second
                // frames it grows by 0.2 per frame. Vector3.Lerp clamps t to 1, so an overshooting
                // last frame lands exactly on target.
                t += Time.deltaTime / timeToReachTarget;
                transform.position = Vector3.Lerp(startPosition, target, t);

                if (lerptime >= timeToReachTarget)
                {
                    // Both counters are cleared so the next release starts from zero.
                    t = 0;
                    lerptime = 0;
                    startlerp = false;

                    lerping = false;
                }
            }
        }
    }

    private void OnMouseUp()
    {
        if (!lerping)
        {
            startPosition = transform.position;
            startlerp = true;
        }
    }

    private void OnMouseDown()
    {
        if (!lerping)
        {
            target = transform.position;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "plate")
        {
            // Update skips all movement while this is set, leaving lerping unchanged.
            triggered = true;
        }
    }

    public void resetlerp()
    {
        triggered = false;
    }
}
