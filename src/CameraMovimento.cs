using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the camera still until delay, then moves it at one speed and switches to the faster speed
/// at time x.
/// </summary>
public class CameraMovimento : MonoBehaviour
{
   // Públicas (vem da UI)
    public float cameraVelocidade1;
    public float cameraVelocidade2;
    public float temporizador;
    public float delay;
    public float x;
    public float y;
    //Texto para o HUD
    public Text temporizadorTxt;
    void Start()
    {
        temporizador = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Counts seconds since Start and shows them unrounded on the HUD.
        temporizador += Time.deltaTime;
        temporizadorTxt.text = temporizador.ToString();
        //Primeiro condicional - Velocidade inicial da câmera
        if (temporizador > delay && temporizador < x)
        {
            // Between delay and x the camera goes at the first speed; if delay is at least x this
            // phase never runs.
            transform.Translate(Vector3.right * cameraVelocidade1 * Time.deltaTime);
        }
        
        //Segundo condicional - Velocidade acelerada da câmera
        if (temporizador >= x)
        {
            transform.Translate(Vector3.right * cameraVelocidade2 * Time.deltaTime);
        }
    }
}
