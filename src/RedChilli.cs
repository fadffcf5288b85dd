using UnityEngine;

public class RedChilli : MonoBehaviour
{
    SpriteRenderer spriteRenderer;
    [SerializeField]
    private float TranspencyValue;
    [SerializeField]
    private float transpencyFActor;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        if(TranspencyValue!=1)
        {
            // Alpha rises by 1/transpencyFActor per second; for example, a factor of 2 fades the
            // sprite in over about two seconds.
            TranspencyValue += (Time.deltaTime)/transpencyFActor;
        }
        spriteRenderer = GetComponent<SpriteRenderer>();
        // A white tint keeps the sprite's own colours, so only alpha changes.
        spriteRenderer.color = new Color(1, 1, 1, TranspencyValue);
    }
}
