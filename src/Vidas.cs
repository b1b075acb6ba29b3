/*
 * Each collision with an Inimigo-tagged object costs player one a life, updates the
 * ContagemVidas01 text and destroys that object; below one life a scene transition starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Vidas : MonoBehaviour
{
    [Header("Configuracao das Vidas Player 1")]
    public int Vidas01 = 3;
    public bool _vivo;
    public Text Texto01;
    public GameObject Vida1;
    [Header("Troca de Cena")]
    public  CarregadorFase _carregadorFase;
    public string _nomeDaCena;
    void Start()
    {
        Texto01 = GameObject.Find("ContagemVidas01").GetComponent<Text>();
        Texto01.text = Vidas01.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // This holds every frame after lives run out, so Transicao starts a new coroutine each
        // frame until the scene loads.
        if (Vidas01 < 1)
            _carregadorFase.Transicao(_nomeDaCena);
    }
    

    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Inimigo")
        {
            Vidas01 -= 1;
            Texto01.text = Vidas01.ToString();
            Debug.Log("Player 1 perdeu uma vida!");
            Destroy(collision.gameObject);
        }
    }
}
