/*
 * Unwraps foil from a chicken leg one click at a time. Each click on this object plays a tap sound
 * and swaps the visible foil from the first to the second, and then to the third and fourth. On
 * the third click it also hides itself and the bare chicken leg, shows the first foil again and
 * clears every flag, so the sequence can restart. Enabling the component turns the referenced
 * BoxCollider off.
 */
using UnityEngine;

public class aluminiumFoilScript : MonoBehaviour
{
    public AudioClip tapSound;
    AudioSource audioSource;
    [SerializeField]
    private GameObject firstAluminiumfoil;
    [SerializeField]
    private GameObject secondAluminiumFoil;
    [SerializeField]
    private GameObject thirdAluminiumFoil;
    [SerializeField]
    private GameObject forthAluminiumFoil;
    [SerializeField]
    private GameObject chickenLegWithoutAluminiumfoil;
    private bool Firstclicked;
    private bool secondclicked;
    private bool thirdclicked;
    private bool forthclicked;
    public BoxCollider boxCollider; // Reference to the main object's BoxCollider component
    private void OnEnable()
    {
       boxCollider.enabled = false;
    Debug.Log("disabling Collider");
    }
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnMouseDown()
    {
        // The flags work as a step counter. Each branch runs only when the flags of the earlier
        // steps are already set, so each click advances exactly one stage.
        if (Firstclicked == false)
        {
            audioSource.PlayOneShot(tapSound);
            Firstclicked = true;
            firstAluminiumfoil.SetActive(false);
            secondAluminiumFoil.SetActive(true);

        }
        else if (secondclicked == false)
        {
            if (Firstclicked == true)
            {
                audioSource.PlayOneShot(tapSound);
                secondclicked = true;
                secondAluminiumFoil.SetActive(false);
                thirdAluminiumFoil.SetActive(true);
            }

        }
        else if (thirdclicked == false)
        {
            if (secondclicked == true)
            {
                audioSource.PlayOneShot(tapSound);
                thirdclicked = true;
                thirdAluminiumFoil.SetActive(false);
                forthAluminiumFoil.SetActive(true);
                // Deactivating this object stops later OnMouseDown calls. The lines below still
                // run in this same call and reset the sequence.
                gameObject.SetActive(false);
                chickenLegWithoutAluminiumfoil.SetActive(false);

                firstAluminiumfoil.SetActive(true);
                Firstclicked = false;
                    secondclicked =false;
                thirdclicked = false;
                forthclicked = false;
            }
        }
        else if (forthclicked == false)
        {
            if (thirdclicked == true)
            {
            }
        }

    }



}
