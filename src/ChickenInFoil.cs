using UnityEngine;

public class ChickenInFoil : MonoBehaviour
{
    [SerializeField]
    private GameObject hand3;
    [SerializeField]
    private GameObject hand2;
    [SerializeField]
    private GameObject hand1;
    void OnEnable()
    {
        // On every enable, hand3 is the only one of the three hands left showing.
        hand2.SetActive(false);
        hand3.SetActive(true);
        hand1.SetActive(false);
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    
}
