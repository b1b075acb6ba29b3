using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves an obstacle left each physics step and removes it once it is off screen.
/// </summary>
public class ObstaculoController : MonoBehaviour
{
    // Variáveis para manipulação de física 
    private Rigidbody2D _ObstaculoRB;
    private GameController _gameController;
    public float _velocidadeObstaculo;
    // Start is called before the first frame update
    void Start()
    {
        _ObstaculoRB = this.GetComponent<Rigidbody2D>();
        // The found controller is stored but nothing here uses it.
        _gameController = FindObjectOfType(typeof(GameController)) as GameController;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        MoveObjeto();
    }

    private void MoveObjeto()
    {
        // Called from FixedUpdate, where Time.deltaTime returns the fixed step, so speed is still
        // in units per second.
        transform.Translate(Vector3.left * _velocidadeObstaculo * Time.deltaTime); 
    }
    private void OnBecameInvisible()
    {
        Destroy(this.gameObject);
        Debug.Log("Obstaculo foi destruido!");
    }
}
