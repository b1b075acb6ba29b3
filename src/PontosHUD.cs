using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows and saves a separate point count for each player: the first on the Text on this same
/// object, the second on the Text it is given.
/// </summary>
public class PontosHUD : MonoBehaviour
{  
    Text PontosTexto01;
    public Text PontosTexto02;
    public int totalPontos01;
    public int pontos01;
    public int totalPontos02;
    public int pontos02;

    public GameObject Player01;
    public GameObject Player02;
    void Start()
    {
       PontosTexto01 = GetComponent<Text>();

       // The saved totals are read here; the running counts start at zero and are added to them.
       totalPontos01 = PlayerPrefs.GetInt("pontos01");
       Debug.Log(PlayerPrefs.GetInt("pontos01"));
       totalPontos02 = PlayerPrefs.GetInt("pontos02");
       Debug.Log(PlayerPrefs.GetInt("pontos02"));
    }

    void Update()
    { 
       PontosTexto01.text=pontos01.ToString();
       PontosTexto02.text=pontos02.ToString();
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
       if(Player01.CompareTag("Osso"))
       {
          pontos01=pontos01 + 1;
          PlayerPrefs.SetInt("pontos01",totalPontos01 + pontos01);
       }
       if(Player02.CompareTag("Osso"))
       {
          pontos02=pontos02 + 1;
          PlayerPrefs.SetInt("pontos02",totalPontos02 + pontos02);
       }
    }

}
