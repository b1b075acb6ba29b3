using UnityEngine;

/// <summary>
/// Scales the UI by the saved "ui" preference every frame.
/// </summary>
public class TamanhoDaUIF1 : MonoBehaviour
{
    public GameObject uiF1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //Altera a escala da UI
        uiF1.GetComponent<RectTransform>().localScale = new Vector3(PlayerPrefs.GetFloat("ui"), PlayerPrefs.GetFloat("ui"), PlayerPrefs.GetFloat("ui"));
    }
}
