/*
 * Starts the level's opening timeline 5.5 seconds after Start by activating LevelStart_T, and
 * finds an OnTriggerandClickHandler in the scene. The other public fields hold timeline objects,
 * bowl and spoon sprites, hands and ingredient flags that are set in the Inspector.
 */
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;
public class Scene2LevelManager : MonoBehaviour
{
    public GameObject LevelStart_T;
    public GameObject chickenIntoPlate_T;
    public GameObject BowlandspoonComing_T;
    public GameObject SpoontakingIng_T;
    public GameObject spoonpouring_T;



    public Sprite soyaSauce_bowl;
    public Sprite garlic_Bowl;
    public Sprite ginger_Bowl;
    public Sprite Chilli_Bowl;

    public Sprite soyaSauce_spoon;
    public Sprite garlic_spoon;
    public Sprite ginger_spoon;
    public Sprite chilli_spoon;


    [SerializeField]
    public PlayableDirector BowlandspoonComing_PD;
    private Image image;

    public Image spoon;
    public Image bowl;



    public GameObject hand1;
    public GameObject hand2;

    public bool garlic;
    public bool ginger;
    public bool redchilli;
    public bool chilli;

    OnTriggerandClickHandler onTriggerandClickHandler;

    // Start is called before the first frame update
    void Start()
    {

        // Invoke looks the method up by its string name at run time, so this text must match
        // startlevelTimeline exactly or the timeline never starts.
        Invoke("startlevelTimeline", 5.5f);

        onTriggerandClickHandler = FindObjectOfType<OnTriggerandClickHandler>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    void startlevelTimeline()
    {
        LevelStart_T.SetActive(true);
        
    }



}
