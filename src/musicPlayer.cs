using UnityEngine;

public class musicPlayer : MonoBehaviour
{
    [SerializeField]
    private GameObject musicOff;
    private AudioSource audioSource;
    private bool IsMusicOn = true;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();

    }

    // Update is called once per frame

    void Update()
    {
        // Keeps the off icon and the toggle in line with the global volume even when it is changed
        // elsewhere; values other than 0 or 1 leave them as they are.
        if (AudioListener.volume == 0)
        {
            musicOff.SetActive(true);
            IsMusicOn = false;
        }
        else if (AudioListener.volume == 1)
        {
            musicOff.SetActive(false);
            IsMusicOn = true;
        }
    }
    /// <summary>
    /// Toggles all game audio through AudioListener.volume, not just this source.
    /// </summary>
    public void SoundOff()
    {

        if (IsMusicOn == true)
        {
            musicOff.SetActive(true);
            IsMusicOn = false;
            AudioListener.volume = 0;
        }
        else if (IsMusicOn == false)
        {
            AudioListener.volume = 1;
            musicOff.SetActive(false);
            IsMusicOn = true;
        }

    }

    public void HalfVolume()
    {
        // Lowers only this object's AudioSource and leaves the global toggle alone.
        audioSource.volume = 0.3f;
    }
}
