using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The second player dies only by leaving every camera's view.
/// </summary>
public class VidaPlayer02Fase02 : MonoBehaviour
{
    public VidaPlayer01Fase02 vidP1;
	public bool jogMorto;
    public int contadorVida;
    public int zero;
    public Text contadorVidaTxt;
    // Start is called before the first frame update
    void Start()
    {
        contadorVida = 3;
        zero = 0;
        jogMorto = false;
    }

    // Update is called once per frame
    void Update()
    {
        contadorVidaTxt.text = contadorVida.ToString();
    }

    /// <summary>
    /// Also fires when the object is disabled or destroyed while visible only in the editor Scene
    /// view.
    /// </summary>
    void OnBecameInvisible()
    {
        contadorVidaTxt.text = zero.ToString();
        contadorVida = zero;
        // Both players must be set before TrocaDeFase loads the next scene.
        jogMorto = true;
    }
}
