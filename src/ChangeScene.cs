 /*
  * Button handlers: ChangeS passes the inspector-set scene name to the shared CarregadorFase for
  * an animated transition, and Sair quits the application.
  */
 using UnityEngine;
 using UnityEngine.SceneManagement;

 public class ChangeScene : MonoBehaviour
 {
    [Header("Troca de Cena")]
    public  CarregadorFase _carregadorFase;
    public string _nomeDaCena;
    void Start()
    {

    }

    public void ChangeS()
    {
        _carregadorFase.Transicao(_nomeDaCena);
    }
    
    public void Sair()
    {
        Application.Quit();
    }

    // Update is called once per frame
    void Update()
    {
    }
 }
