/*
 * Drives the spoon's two timeline steps. A mouse click on this object activates the
 * ingredient-taking timeline, and a 2D trigger contact with a "plate"-tagged collider activates
 * the pouring timeline. When disableobjectaftertrigger is set, that contact also hides this
 * object's UI Image and its first child.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnTriggerandClickHandler : MonoBehaviour
{

  
    public GameObject hand1;
    public GameObject SpoonTakingIngredientsTimeline;
    public GameObject SpoonPouring_Timleine;
    public bool disableobjectaftertrigger;
    // Start is called before the first frame update
    public void Start()
    {


        GameObject childtrigger = transform.GetChild(0).gameObject;


    }
    private void OnMouseDown()
    {
        SpoonTakingIngredientsTimeline.SetActive(true);
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {

        if (collision.tag == "plate")
        {
            
            SpoonPouring_Timleine.SetActive(true);

            if (disableobjectaftertrigger == true)
            {

                GetComponent<Image>().enabled = false;
                // Requires this object to have at least one child transform, since GetChild(0)
                // throws otherwise.
                GameObject child = transform.GetChild(0).gameObject;
                Debug.Log(child.name);

                if (child != null)
                {
                    child.SetActive(false);
                }

            }

        }
    }

}
