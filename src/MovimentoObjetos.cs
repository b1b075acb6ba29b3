using UnityEngine;

/// <summary>
/// Moves foreground objects left, faster than the scenery, and removes them on touching a
/// "Destruido" collider.
/// </summary>
public class MovimentoObjetos : MonoBehaviour
{
    // Start is called before the first frame update

    public float velocidadeFundo = 5.5f; 
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // At the default 5.5 a second, the object covers 5.5 units each second whatever the frame
        // rate.
        transform.position = transform.position + new Vector3(-1 * velocidadeFundo * Time.deltaTime,0);
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // Removal depends only on this tag; without such a collider in the scene the object is
        // never destroyed.
        if(collision.gameObject.tag == "Destruido")
        {
            Destroy(gameObject);
            Debug.Log("Objeto destruido");
        }
    }
}
