using UnityEngine;
using UnityEngine.Playables;

public class GameManager : MonoBehaviour
{
    public PlayableDirector game1stTimeline;
    int valueInNumberToBoolTrigger;
    // Start is called before the first frame update
    void Start()
    {
       // Plays the intro timeline once, when this object first starts.
       game1stTimeline.Play(); 
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
