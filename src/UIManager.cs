/*
 * Rewrites the lives label every frame from the VidasManager singleton's count for player one.
 */
using TMPro;
using UnityEngine;

public class UIManager : MonoBehaviour {
    public TextMeshProUGUI vidasTexto;

    void Update() {
        vidasTexto.text = string.Format("Vidas: {0}", VidasManager.Instance.CountVidas01);
    }
}
