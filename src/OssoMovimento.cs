/*
 * Moves a bone left at velocidadeOsso units per second, plays its AudioSource when either player's
 * collider enters its trigger, and destroys it once off-camera.
 */
using UnityEngine;

public class OssoMovimento : MonoBehaviour
{

    public float velocidadeOsso;

    private Rigidbody2D _OssoRB;
    private AudioSource _audiFx;
    // Start is called before the first frame update
    void Start()
    {
        _OssoRB = this.GetComponent<Rigidbody2D>();
        _audiFx = this.GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.left * velocidadeOsso * Time.deltaTime);
        
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        
        // The bone is not destroyed on contact, so the sound plays again each time a player
        // re-enters the trigger.
        if(collision.tag == "Player01")
        {
            _audiFx.Play();
            Debug.Log("Player 1 pegou a moeda!");
        }

        if(collision.tag == "Player02")
        {
            _audiFx.Play();
            Debug.Log("Player 2 pegou a moeda!");
        }
    }
    private void OnBecameInvisible()
    {
        Destroy(this.gameObject);
        Debug.Log("Osso foi destruido!");
    }
}
