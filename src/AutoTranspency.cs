using UnityEngine;
using UnityEngine.UI;

public class AutoTranspency : MonoBehaviour
{
    /// <summary>
    /// Alpha gains this much per second; at 0.15, going from 0 to 1 takes about 6.7 s.
    /// </summary>
    public float transpencyValue = 0.15f;
     Image image;
    // Start is called before the first frame update
    void Start()
    {
        this.image = this.GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        var tempColor = this.image.color;
        tempColor.a += Time.deltaTime * transpencyValue;
        this.image.color = tempColor;
    }
}
