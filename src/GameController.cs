using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps each player's coin count, shows it in the UI and saves it under score01 and score02.
/// </summary>
public class GameController : MonoBehaviour
{
    [Header("Moedas")]
    // Criar a variavel para o texto na UI
    public Text Moedas01Texto;
    public int MoedasAtual01;

    // Criar a variavel para o texto na UI
    public Text Moedas02Texto;
    public int MoedasAtual02;

    /// <summary>
    /// Two static references exist: instance is set in Start, Instance in Awake; coin code uses
    /// instance.
    /// </summary>
    public static GameController instance;

  // Instancia Simples
    private static GameController _gameController;
    public static GameController Instance{
        get { return _gameController; }
    }

    private void Awake() {
        // A duplicate destroys itself, but its Start may still run and overwrite instance.
        if(_gameController != null){
            Destroy(gameObject);
            return;
        }
        _gameController = this;
    }
    void Start()
    {
       instance = this;

       // Logs the last saved scores; the in-memory counts still start at zero.
       Debug.Log(PlayerPrefs.GetInt("score01"));
       Debug.Log(PlayerPrefs.GetInt("score02"));
    }
    void Update()
    {
        
    }

    /// <summary>
    /// Each coin adds one, refreshes the text and saves at once, so the saved value always matches
    /// the shown one.
    /// </summary>
    public void SetMoedas01()
    {
        //    Adiciona + 1 na variavel
        MoedasAtual01++;
        // text = Variavel
        Moedas01Texto.text = MoedasAtual01.ToString();
        //Salva o valor da variavel MoedasAtual no Player prefs(disco do player), através do Keys(nome do local) possibilitando posteriormente o load dos dados.
        PlayerPrefs.SetInt("score01",MoedasAtual01);
    }

    public void SetMoedas02()
    {
        //    Adiciona + 1 na variavel
        MoedasAtual02++;
        // text = Variavel
        Moedas02Texto.text = MoedasAtual02.ToString();
        //Salva o valor da variavel MoedasAtual no Player prefs(disco do player), através do Keys(nome do local) possibilitando posteriormente o load dos dados.
        PlayerPrefs.SetInt("score02",MoedasAtual02);
    }
}
