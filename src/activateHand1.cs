using UnityEngine;

/// <summary>
/// starthand1 is called by name from Invoke, so renaming it breaks this silently.
/// </summary>
public class activateHand1 : MonoBehaviour
{
    [SerializeField]
    GameObject hand1;
    // Start is called before the first frame update
    void Start()
    {
        Invoke("starthand1", 8f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    #region name=starthand1
    void starthand1() 
    {
        hand1.SetActive(true);
    }
    #endregion
}
