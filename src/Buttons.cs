/*
 * Toggles between two settings objects on each button press, leaving one active and the other
 * inactive, or switches back to the second one half a second after a call. A private flag records
 * which one is shown, and both paths update it so the next toggle goes the right way.
 */
using UnityEngine;

public class Buttons : MonoBehaviour
{
    [SerializeField]
    GameObject timeline1settingson;
    [SerializeField]
    GameObject timeline2settingsoff;
    
    // Start is called before the first frame update
    private bool settingsMenuOn;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    #region name=settingson
   public void settingson()
    {
        Debug.Log("bt work");
        
        if (!settingsMenuOn)
        {
            timeline1settingson.SetActive(true);
            timeline2settingsoff.SetActive(false);
            settingsMenuOn = true;
        }
        else 
        {
            timeline2settingsoff.SetActive(true);
            timeline1settingson.SetActive(false);
            settingsMenuOn = false;
        }
    }

    public void timelyn2ACtivateAfterDelay()
    {
        // Invoke finds the method by its name string, so renaming ActivateTimeline2 breaks this
        // call.
        Invoke("ActivateTimeline2",0.5f);
    }

    void ActivateTimeline2()
    { 
        timeline2settingsoff.SetActive(true);
        timeline1settingson.SetActive(false);
        settingsMenuOn = false;
    }
    #endregion
}
