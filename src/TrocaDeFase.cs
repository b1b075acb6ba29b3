/*
 * Loads the TelaDeTransicao scene once both players' death flags are set, checking every physics
 * step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TrocaDeFase : MonoBehaviour
{
    public VidaPlayer01Fase02 vidP1;
    public VidaPlayer02Fase02 vidP2;
    
    void FixedUpdate()
    {
        if(vidP1.jogMorto && vidP2.jogMorto)
            SceneManager.LoadScene("TelaDeTransicao");   
    }
}
