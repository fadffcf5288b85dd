/*
 * Shows the chicken legs cooking over time. A timer counted from the first frame activates the
 * second, third and fourth stage objects at 6, 11 and 15 seconds. After 15 seconds it also turns
 * on the particles, the stick timeline and the first hand at 1, 2 and 2.5 seconds later.
 */
using UnityEngine;

public class FryChickenLegs : MonoBehaviour
{
    [SerializeField]
    GameObject[] fryChikn2ndsatge;
    [SerializeField]
    GameObject[] fryChikn3rdstage;
    [SerializeField]
    GameObject[] frychikn4thsatge;

    [SerializeField]
    GameObject particles;

    [SerializeField]
    GameObject stickTimeline;

    [SerializeField]
    GameObject hand1,hand2;
    private float gametime;

    // Start is called before the first frame update
    void Start() { }

    // Update is called once per frame
    void Update() 
    {
        gametime += Time.deltaTime;

        // The checks are not exclusive and gametime keeps growing, so at 12 s both the second and
        // third stages are set active in that same frame.
        if (gametime >= 6) 
        {
            foreach (var item in fryChikn2ndsatge) 
            {
                item.SetActive(true);
            }
        }

        if (gametime >= 11) 
        {
            foreach (var item in fryChikn3rdstage)
            {
                item.SetActive(true);
            }
        }

        if (gametime >= 15) 
        {
            Invoke("activateparticles", 1f);
            Invoke("activatestickTimeline", 2f);
            Invoke("activateHand1", 2.5f);

            foreach (var item in frychikn4thsatge)
            {
                item.SetActive(true);
            }
        }
    }

    void  activateparticles() 
    {
        particles.SetActive(true);
    }

    void activatestickTimeline() 
    {
        stickTimeline.SetActive(true);
    }

    #region name = activatehand1
    void activateHand1()
    {
        hand1.SetActive(true);
    }
    #endregion
}
