using UnityEngine;

public class exitPanel : MonoBehaviour
{
    [SerializeField]
    GameObject particles;

    /// <summary>
    /// Runs every time the panel is enabled, so the particles start hidden on each showing.
    /// </summary>
    void OnEnable()
    {
        particlesOff();
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void particlesOff()
    {
        particles.SetActive(false);
    }

    public void ParticlesOn()
    { 
        particles.SetActive(true);
    }
}
