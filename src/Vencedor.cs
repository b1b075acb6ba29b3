/*
 * Each frame sums each player's two saved scores and shows the label of whoever is higher, or
 * Empate when they are equal.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Vencedor : MonoBehaviour
{
    public int p1, p2;
    public string Player01, Empate, Player02;
    public Text vencedor;

    void Start()
    {
        Player01 = "Player 01";
        Player02 = "Player 02";
        Empate = "Empate";
    }

    void Update()
    {
        p1 = PlayerPrefs.GetInt("pontuacaoP1") + PlayerPrefs.GetInt("score01");
        p2 = PlayerPrefs.GetInt("pontuacaoP2") + PlayerPrefs.GetInt("score02");
        // For example, 4 + 3 = 7 against 2 + 5 = 7 is a tie, so Empate is shown.
        if(p1 > p2)
        {
            vencedor.text = Player01;
        }
        else if(p2 > p1)
        {
            vencedor.text = Player02; 
        }
        else { vencedor.text = Empate; }
    }
}
