/*
 * On start, schedules four particle objects and then a next button to appear one after another.
 * Each callback only activates its own object.
 */
using UnityEngine;

public class mixspoontimeline : MonoBehaviour
{
    [SerializeField]
    private GameObject particle1;
    [SerializeField]
    private GameObject particle2;
    [SerializeField]
    private GameObject particle3;
    [SerializeField]
    private GameObject particle4;
    [SerializeField]
    private GameObject nxtbutoon;

    // Start is called before the first frame update
    void Start()
    {
        // Times are seconds after Start: particles at 2.1, 3.0, 3.5 and 4.0, and the button at
        // 5.2. These strings must match the method names below.
        Invoke("startparticle1", 2.1f);
        Invoke("startparticle2", 3.0f);
        Invoke("startparticle3", 3.5f);
        Invoke("startparticle4", 4.0f);
        Invoke("callnextbutton", 5.2f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void startparticle1()
    {
        particle1.SetActive(true);
    }
    void startparticle2()
    {
        particle2.SetActive(true);
    }
    void startparticle3()
    {
        particle3.SetActive(true);
    }
    void startparticle4()
    {
        particle4.SetActive(true);
    }
    void callnextbutton()
    {
        nxtbutoon.SetActive(true);
    }

}
