using UnityEngine;


public class hand1 : MonoBehaviour
{

    [SerializeField]
    private GameObject Hand1;
    // Start is called before the first frame update
    void Start()
    {
        // Hand1 stays hidden for the first five seconds, then is shown once.
        Invoke("starthand", 5f);
    }

    // Update is called once per frame
    void Update()
    {

        
    }

    void starthand()
    {
        Hand1.SetActive(true);
    }
}
