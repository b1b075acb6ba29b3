using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the first player's points from "Ponto" triggers and saves them as pontuacaoP1.
/// </summary>
public class PontuacaoFase02 : MonoBehaviour
{
    public int pontuacao, pontuacaoPlayer1Fase2;
    public Text pontuacaoTxt;
    // Start is called before the first frame update
    void Start()
    {
        pontuacao = 0;
        // The value read is thrown away, and the key differs from the one saved below.
        PlayerPrefs.GetInt("pontuacaoPlayer1Fase2");
    }

    // Update is called once per frame
    void Update()
    {
        pontuacaoTxt.text = pontuacao.ToString();
    }
    
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Ponto"))
        {
            // The point object is destroyed right after, so it counts only once.
            pontuacao++;
            PlayerPrefs.SetInt("pontuacaoP1", pontuacao);
            Destroy(other.gameObject);   
        }
    }
}
