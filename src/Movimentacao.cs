/*
 * Moves this object along its local right at a speed that steps up every five seconds, showing
 * elapsed time on a Text. A base translation runs each frame; from second 5 a second one scaled by
 * velocidadeAuxiliar is added, and j counts the raises of velocidadeAuxiliar already applied.
 */
using UnityEngine;
using UnityEngine.UI;

public class Movimentacao : MonoBehaviour
{
    // Start is called before the first frame update
    // Variaveis
    public float velocidadeInicio;
    public float velocidadeAuxiliar;
    public float temporizador;
    public int tempInteiro;
    public int j;

    public Text temporizadorTxt;


    void Start()
    {
        velocidadeInicio = 1.2f;
        velocidadeAuxiliar = 2f;
        temporizador = 0;
        j = 0;
    }
    // Update is called once per frame
    void Update()
    {

        temporizador = temporizador + Time.deltaTime;
        temporizadorTxt.text = temporizador.ToString();
        transform.Translate(Vector3.right * Time.deltaTime * velocidadeInicio);
        // Truncating to whole seconds picks the band: 9.99 s still falls in the 5 to 10 band.
        tempInteiro = (int)temporizador;

        if(tempInteiro >= 5 && tempInteiro < 10)
        {
            transform.Translate(Vector3.right * velocidadeInicio * velocidadeAuxiliar * Time.deltaTime); 
        }

        if(tempInteiro >= 10 && tempInteiro < 15)
        {
            // On entering this band j goes from 0 to 1 and velocidadeAuxiliar from 2 to 3, giving
            // 1.2 + 1.2 × 3 = 4.8 units per second.
            for (var i = j; i < 1; i++)
            {
                velocidadeAuxiliar = velocidadeAuxiliar + 1;
                j = 1;
            }

            transform.Translate(Vector3.right * velocidadeInicio * velocidadeAuxiliar * Time.deltaTime); 
        }

        if(tempInteiro >= 15 && tempInteiro < 20)
        {
            // Looping from j makes up a skipped band: jumping from second 9 to 15 lifts
            // velocidadeAuxiliar from 2 straight to 4.
            for (var i = j; i < 2; i++)
            {
                velocidadeAuxiliar = velocidadeAuxiliar + 1;
                j = 2;
            }

            transform.Translate(Vector3.right * velocidadeInicio * velocidadeAuxiliar * Time.deltaTime); 
        }

        if(tempInteiro >= 20 && tempInteiro < 25)
        {
            for (var i = j; i < 3; i++)
            {
                velocidadeAuxiliar = velocidadeAuxiliar + 1;
                j = 3;
            }

            transform.Translate(Vector3.right * velocidadeInicio * velocidadeAuxiliar * Time.deltaTime); 
        }

        if(tempInteiro >= 25)
        {
            for (var i = j; i < 4; i++)
            {
                velocidadeAuxiliar = velocidadeAuxiliar + 1;
                j = 4;
            }

            transform.Translate(Vector3.right * velocidadeInicio * velocidadeAuxiliar * Time.deltaTime); 
        }
    }
}
