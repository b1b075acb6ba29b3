using UnityEngine;

/// <summary>
/// Drifts scenery left at a slow speed and removes it once it leaves every camera view.
/// </summary>
public class FundoMovimento : MonoBehaviour
{
    // Start is called before the first frame update

    public float velocidadeFundo = 0.5f; 
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Frame-rate independent: at 0.5 units per second, one second of frames moves it 0.5 left.
        transform.position = transform.position + new Vector3(-1 * velocidadeFundo * Time.deltaTime,0);
    }

    /// <summary>
    /// Fires only once the object is out of every camera, including the Scene view in the editor.
    /// </summary>
    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Destruido")
        {
            Destroy(gameObject);
            Debug.Log("Montanha destruida");
        }
    }
}
