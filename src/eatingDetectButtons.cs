/*
 * Tracks taps on food items. Each public button method reveals its own eating mask, and five of
 * them also add to a tap count. Once that count reaches five, Update schedules the end-panel
 * button to appear two seconds later. StartEndpanel then shows the end panel and hides the food
 * and particle objects.
 */
using UnityEngine;

public class eatingDetectButtons : MonoBehaviour
{
    [SerializeField]
    GameObject eatingmask1, eatingmask2, eatingmask3, eatingmask4, eatingmask5, eatingmask6, eatingmask7,
                eatingmask8, eatingmask9, eatingmask10, eatingmask11, eatingmask12, eatingmask13, eatingmask14,
                eatingmask15, eatingmask16, eatingmask17;

    public GameObject BtnForEndpanel;
    public GameObject EndPanel;
    public GameObject chickenleg;
    public GameObject desert;
    public GameObject salad;
    public GameObject nxtbtn2particles;

    /// <summary>
    /// Only button2Activate, buttons3Activate, button5Active, button11Active and button15Active
    /// increment this, and calling one of them twice counts twice.
    /// </summary>
    private int EatTapCount;

    // Start is called before the first frame update
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        // Example: counted taps on buttons 2, 3, 5 and 11 give 4. One more counted call makes 5,
        // and from then on this holds every frame.
        if (EatTapCount >= 5)
        {
            Invoke("startEndPanelBtn",2f);
        }
    }

    public void startEndPanelBtn()
    {
        BtnForEndpanel.SetActive(true);
    }

    public void StartEndpanel()
    {
        // Turns the end panel on and the chicken leg, dessert, salad and particle objects off in
        // one call.
        EndPanel.SetActive(true);
        chickenleg.SetActive(false);
        desert.SetActive(false);
        salad.SetActive(false);
        nxtbtn2particles.SetActive(false);
    }

    public void button1Activate()
    {
        eatingmask1.SetActive(true);
    }

    public void button2Activate() 
    {
        eatingmask2.SetActive(true);
        EatTapCount++;
    }

    public void buttons3Activate() 
    {
        eatingmask3.SetActive(true);
        EatTapCount++;

    }

    public void buttons4Activate()
    {
        eatingmask4.SetActive(true);
    }

    public void button5Active()
    {
        eatingmask5.SetActive(true);
        EatTapCount++;
    }

    public void button6Activate()
    {
        eatingmask6.SetActive(true);
    }

    public void button7Activate() 
    {
        eatingmask7.SetActive(true);
    }

    public void button8Actiavte() 
    {
        eatingmask8.SetActive(true);
    }

    public void button9Actiavet()
    {
        eatingmask9.SetActive(true);
    }

    public void button10Actiavet() 
    {
        eatingmask10.SetActive(true);
    }

    public void button11Active() 
    {
        eatingmask11.SetActive(true);
        EatTapCount++;
    }

    public void button12ACtive()
    {
        eatingmask12.SetActive(true);
    }

    public void button13active()
    {
        eatingmask13.SetActive(true);
    }

    public void button14ACtive() 
    {
        eatingmask14.SetActive(true);
    }

    public void button15Active() 
    {
        eatingmask15.SetActive(true);
        EatTapCount++;
    }

    public void button16Active()
    {
        eatingmask16.SetActive(true);
    }

    public void button17Active() 
    {
        eatingmask17.SetActive(true);
    }
}
