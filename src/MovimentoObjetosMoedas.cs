/*
 * Slides a coin left at _velocidadeMoeda units per second, credits it to whichever player's
 * collider touches it and removes it, and also removes it once no camera renders it.
 */
using UnityEngine;

public class MovimentoObjetosMoedas : MonoBehaviour
{
    // Start is called before the first frame update
    [Header("Configura��o da Moeda")]
    public float _velocidadeMoeda;
     private float x;
   
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.position = transform.position + new Vector3(-1 * _velocidadeMoeda * Time.deltaTime, 0);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
       if (collision.CompareTag("Player01"))
        {
            // Goes through GameController.instance, which is assigned only in
            // GameController.Start.
            GameController.instance.SetMoedas01();
            Debug.Log("Player 1 pegou a moeda!");
            Destroy(this.gameObject);
        }
        if (collision.CompareTag("Player02"))
        {
            GameController.instance.SetMoedas02();
            Debug.Log("Player 2 pegou a moeda!");
            Destroy(this.gameObject);
        }

    }

    private void OnBecameInvisible()
    {
        Destroy(this.gameObject);
        Debug.Log("Player perdeu a moeda!");
    }
}
