/*
 * Counts Ponto-tagged objects entering this trigger, destroys each, shows the count on a Text and
 * saves it under pontuacaoP2.
 */
using UnityEngine;
using UnityEngine.UI;

public class PontuacaoPlayer2 : MonoBehaviour
{
    public int pontuacao;
    public int totalPontuacao;
    public Text pontuacaoTxt;
    // Start is called before the first frame update
    void Start()
    {
        pontuacao = 0;
        totalPontuacao = PlayerPrefs.GetInt("pontuacao");
        Debug.Log(PlayerPrefs.GetInt("pontuacao"));
    }

    // Update is called once per frame
    void Update()
    {
        pontuacaoTxt.text=pontuacao.ToString();
    }
    void OnTriggerEnter2D(Collider2D other)
        {
            if(other.CompareTag("Ponto"))
            {
                pontuacao=pontuacao + 1;
                Destroy(other.gameObject);
                // Saves only this session's count, overwriting any value stored under that key
                // before.
                PlayerPrefs.SetInt("pontuacaoP2", pontuacao);
            }
        }
}
