using UnityEngine;

public class ButtonsSCript : MonoBehaviour
{
    [SerializeField]
    GameObject knobtimeline;
    [SerializeField]
    GameObject hand2;
    [SerializeField]
    GameObject hand1;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    #region name=nextButton
    /// <summary>
    /// Turns on the knob timeline and hides hand1 at once. hand2 appears 2 s later through the
    /// named startHand2.
    /// </summary>
    public void startknowTimeline()
    {
        knobtimeline.SetActive(true);
        print("button");
        hand1.SetActive(false);
        Invoke("startHand2",2f);


    }

    void startHand2()
    {
        hand2.SetActive(true);
    }

    #endregion
}
