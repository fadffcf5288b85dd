/*
 * Holds four PlayableDirector references set in the Inspector and writes console messages on
 * Start, OnEnable and OnDisable.
 */
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Scene2PlayableHandler : MonoBehaviour
{
    public PlayableDirector chickenIntoPlate_pd;
    public PlayableDirector BowlandspoonComing_pd;
    public PlayableDirector SpoontakingIng_pd;
    public PlayableDirector spoonpouring_pd;

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("start timelne");


    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Takes no director argument and logs only fixed text, so its output cannot tell which
    /// director started.
    /// </summary>
    private void OnPlayableDirectorStarted()
    {
        Debug.Log("PlayableDirector named  is now playing.");


        Debug.Log("Plate playing");




    }


    private void OnDisable()
    {
        Debug.Log("dsiabled");
    }
    private void OnEnable()
    {
     
            Debug.Log("enabled");


      





    }
}
