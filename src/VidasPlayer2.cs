/*
 * Each collision with an Inimigo-tagged object costs player two a life, updates the
 * ContagemVidas02 text and destroys that object; below one life a scene transition starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class VidasPlayer2 : MonoBehaviour
{
    [Header("Configuracao das Vidas Player 2")]
    public int Vidas02 = 3;
    public bool _vivo;
    public Text Texto02;
    public GameObject Vida2;

    [Header("Troca de Cena")]
    public  CarregadorFase _carregadorFase;
    public string _nomeDaCena;
    // Start is called before the first frame update
    void Start()
    {
        Texto02 = GameObject.Find("ContagemVidas02").GetComponent<Text>();
        Texto02.text = Vidas02.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // Stays true every frame once lives hit zero, so Transicao is called again each frame,
        // each call starting another coroutine, until the scene loads.
        if (Vidas02 < 1)
            _carregadorFase.Transicao(_nomeDaCena);
    }

    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Inimigo")
        {
            Vidas02 -= 1;
            Texto02.text = Vidas02.ToString();
            Debug.Log("Player 2 perdeu uma vida!");
            Destroy(collision.gameObject);
        }
    }
}
