using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The first player loses all lives only by leaving every camera's view.
/// </summary>
public class VidaPlayer01Fase02 : MonoBehaviour
{
    public VidaPlayer02Fase02 vidP2;
	public bool jogMorto;
    public int contadorVida, zero;
    public Text contadorVidaTxt;
    // Start is called before the first frame update
    void Start()
    {
        // The life count is shown but nothing here lowers it one at a time.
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
    /// Leaving the view sets death at once; the zero field is only used as shown text.
    /// </summary>
    void OnBecameInvisible()
    {
        contadorVidaTxt.text = zero.ToString();
        contadorVida = 0;
        // TrocaDeFase needs this set together with the second player's.
        jogMorto = true;
    }
}
