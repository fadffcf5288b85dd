/*
 * Plays one of three referenced particle systems, or one of two clips through this object's
 * AudioSource, with one public method per effect.
 */
using UnityEngine;

public class particles : MonoBehaviour
{
    [SerializeField]
    private ParticleSystem partcielsforplate;
    [SerializeField]
    private ParticleSystem particlesforDessert;
    [SerializeField]
    private ParticleSystem particlesForSalad;
    public AudioClip iTemSelectSound;
    public AudioClip gridSeleSound;
    AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        // The AudioSource is fetched here, so the sound methods need Start to have run and an
        // AudioSource on this same object.
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void particlforplate()
    {
        partcielsforplate.Play();


    }
    public void partforDessert()
    {
        particlesforDessert.Play();
    }
    public void particForSalad()
    {
        particlesForSalad.Play();
    }
    public void iTemSelectSoundd()
    {

        audioSource.PlayOneShot(iTemSelectSound);


    }
    public void gridSeleSoundd()
    {

        audioSource.PlayOneShot(gridSeleSound);


    }
}
