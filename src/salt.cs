using UnityEngine;

public class salt : MonoBehaviour
{
    [SerializeField]
    private GameObject timeline;
    [SerializeField]
    private GameObject saltInPlate;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Any 3D trigger contact starts the salt timeline and shows salt on the plate. The other
    /// collider is not checked.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        timeline.SetActive(true);
        saltInPlate.SetActive(true);
    }


}
