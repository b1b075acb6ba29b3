/*
 * Copies four saved integer scores from PlayerPrefs into four text labels once at start; keys that
 * were never set show 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class PreencherPontuacao : MonoBehaviour
{
    public Text pontosP1F2;
    public Text pontosP2F2;
    public Text pontosP1F1;
    public Text pontosP2F1;

    void Start()
    {
        // The pontuacao keys fill the F2 labels and the score keys fill the F1 labels.
        pontosP1F2.text = PlayerPrefs.GetInt("pontuacaoP1").ToString();
        pontosP2F2.text = PlayerPrefs.GetInt("pontuacaoP2").ToString();
        pontosP1F1.text = PlayerPrefs.GetInt("score01").ToString();
        pontosP2F1.text = PlayerPrefs.GetInt("score02").ToString();
    }

    void Update()
    {

    }
}
