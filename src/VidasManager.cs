/*
 * Keeps the first VidasManager in a static field, destroying any later copy in Awake, and holds
 * player one's lives, loading Fase02 while they are below one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VidasManager : MonoBehaviour {

    // Instancia Simples
    static VidasManager _instance;
    public static VidasManager Instance {
        get { return _instance; }
    }
    private void Awake() {
        if(_instance != null) {
            Destroy(gameObject);
            return;
        }
        _instance = this;
    }

    private float vidas01 = 3;
    private int vezes;
        public float CountVidas01 {
        get { return vidas01; }
        set { vidas01 = value; }
    }

    void Update() {
        if(vidas01 < 1) {
            // Requested again every frame the count stays below one.
            SceneManager.LoadScene("Fase02");
        }
    }
}
