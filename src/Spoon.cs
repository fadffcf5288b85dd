using UnityEngine;

public class Spoon : MonoBehaviour
{
    [SerializeField]
    private GameObject spoonTimeline;
    [SerializeField]
    private GameObject sauce;
    [SerializeField]
    private GameObject spoonClone;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Tapping plays the timeline now, shows the sauce at 0.45 s, then at 1.45 s hides this spoon
    /// and shows its clone.
    /// </summary>
    private void OnMouseDown()
    {
        spoonTimeline.SetActive(true);
        Invoke("takesauce",0.45f);
    }
    void takesauce()
    {
        sauce.SetActive(true);
        Invoke("swapToClone",1.0f);
    }
    void swapToClone()
    {
        // The clone takes over from here, so this spoon only needs to be hidden.
        gameObject.SetActive(false);
        spoonClone.SetActive(true);
    }
}
