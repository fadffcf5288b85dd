using UnityEngine;

public class ChiceknLegWithoutFoilscreen5 : MonoBehaviour
{
    [SerializeField]
    private GameObject hand2;
    void OnEnable()
    {
        // Every time this object is enabled, hand2 hides and reappears one second later.
        hand2.SetActive(false);
        Invoke("starthand2", 1f);
    }
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("start");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void starthand2()
    {
        hand2.SetActive(true);
    }
}
