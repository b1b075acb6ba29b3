using UnityEngine;

/// <summary>
/// S flips the second player's gravity and sprite; the same key crouches in Player02Controle.
/// </summary>
public class Inversor2Gravidade : MonoBehaviour
{
    public Rigidbody2D rb;
    public SpriteRenderer sr;
    // Start is called before the first frame update
    void Start()
    {
        // Results discarded; rb and sr must come from the Inspector.
        rb.GetComponent<Rigidbody2D>();
        sr.GetComponent<SpriteRenderer>();

        // Starts flipped, so the rigidbody's gravity is expected to start negative.
        sr.flipY = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.S))
        {
            // Sign flip: -1 becomes 1 and back again.
            rb.gravityScale = rb.gravityScale * -1f;
            FlipPlayer02();
        }
    }

    void FlipPlayer02()
    {
        sr.flipY = !sr.flipY;
    }
}
