/*
 * Mixes ingredients while the spoon is dragged inside a "plate"-tagged 2D trigger. Each drag event
 * inside the plate rotates the mixture and adds that frame's delta time to RotatingTime, so only
 * dragging time counts. Update reveals more mixture stages as thresholds pass, and after 25
 * seconds it hides the first five and starts the spoon-leaving timeline. The spoon sprite switches
 * between full and half as it enters or leaves the plate.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class mixSpun_rewrkd_scn3 : MonoBehaviour, IDragHandler, IPointerUpHandler
{


    public GameObject mixture_1;
    public GameObject mixture_2;
    public GameObject mixture_3;
    public GameObject mixture_4;
    public GameObject mixture_5;
    public GameObject mixture_6;
    public GameObject mixture_7;

    public float speed = -100f;
    //this will make the spoon rotate
    private bool rotate;
    private bool insidePlate;
    public GameObject Ingredient;
    public GameObject mixture;
    private float RotatingTime;
    public GameObject spoonfull;
    public GameObject spoonhalf;
    public GameObject spoongoes_T;
    public GameObject liquidmixingSound;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Each window is one second wide, and each check runs every frame. For example, at 3.4
        // mixture_2 turns on, and it stays on because nothing before the 25-second step turns it
        // off.
        if (RotatingTime >= 3 && RotatingTime < 4)
        {
            mixture_2.SetActive(true);


        }
        if (RotatingTime >= 7 && RotatingTime < 8)
        {
            mixture_3.SetActive(true);


        }
        if (RotatingTime >= 11 && RotatingTime < 12)
        {
            mixture_4.SetActive(true);


        }
        if (RotatingTime >= 15 && RotatingTime < 16)
        {
            mixture_5.SetActive(true);


        }
        if (RotatingTime >= 19 && RotatingTime < 20)
        {
            mixture_6.SetActive(true);
            mixture_7.SetActive(true);

        }

        // Uses > rather than >=, and it repeats on every frame after that point. mixture_6 and
        // mixture_7 stay visible.
        if (RotatingTime > 25)
        {
            mixture_1.SetActive(false);
            mixture_2.SetActive(false);
            mixture_3.SetActive(false);
            mixture_4.SetActive(false);
            mixture_5.SetActive(false);
            spoongoes_T.SetActive(true);
        }

        if (rotate == false)
        {
            liquidmixingSound.SetActive(false);
        }

    }
    public void OnDrag(PointerEventData eventData)
    {
        print("mixSpoon moving");
        if (rotate == true && insidePlate == true)
        {
            RotateIngredients();
            RotatingTime += Time.deltaTime;

        }


    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "plate")
        {

            spoonfull.SetActive(false);
            spoonhalf.SetActive(true);
            insidePlate = true;
            // rotate is never cleared in this class, so after the first entry the mixing sound is
            // turned off only by leaving the plate or releasing the pointer.
            rotate = true;

        }







    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "plate")
        {

            insidePlate = false;
            spoonfull.SetActive(true);
            spoonhalf.SetActive(false);
            liquidmixingSound.SetActive(false);
            return;

        }
    }

    void RotateIngredients()
    {
        mixture.transform.Rotate(0, 0, speed * Time.deltaTime);
        liquidmixingSound.SetActive(true);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        liquidmixingSound.SetActive(false);
    }


}
