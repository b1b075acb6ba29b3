/*
 * Hides the buttons and canvas, fires the Inicio animator trigger, waits one second of scaled
 * time, then loads the scene whose name Transicao received.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CarregadorFase : MonoBehaviour
{
    public Animator _anim;
    public GameObject _botoesECanvas;
    public void Transicao(string sceneName)
    {
        StartCoroutine(LoadScene(sceneName));
    }

    IEnumerator LoadScene(string SceneName)
    {
        _botoesECanvas.SetActive(false);
        _anim.SetTrigger("Inicio");
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene(SceneName);
    }
}
