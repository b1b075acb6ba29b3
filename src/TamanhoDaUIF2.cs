using UnityEngine;

/// <summary>
/// Scales the assigned UI by the saved "ui" preference every frame.
/// </summary>
public class TamanhoDaUIF2 : MonoBehaviour
{
    public GameObject uiF1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // An unset "ui" key gives 0 and the UI shrinks to nothing.
        uiF1.GetComponent<RectTransform>().localScale = new Vector3(PlayerPrefs.GetFloat("ui"), PlayerPrefs.GetFloat("ui"), PlayerPrefs.GetFloat("ui"));
    }
}
