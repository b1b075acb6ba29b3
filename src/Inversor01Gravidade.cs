using UnityEngine;

/// <summary>
/// Space flips the first player's gravity and sprite.
/// </summary>
public class Inversor01Gravidade : MonoBehaviour
{
    public Rigidbody2D rb;
    public SpriteRenderer sr;
    // Start is called before the first frame update
    void Start()
    {
        // These results are discarded; rb and sr must be set in the Inspector.
        rb.GetComponent<Rigidbody2D>();
        sr.GetComponent<SpriteRenderer>();

        // Starts upright, matching normal gravity.
        sr.flipY = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space))
        {
            // Multiplying by -1 keeps the size: 1 becomes -1 and back again.
            rb.gravityScale = rb.gravityScale * -1f;
            FlipPlayer01();
        }
    }

    void FlipPlayer01()
    {
        // The sprite flips together with gravity, so feet point the way the player falls.
        sr.flipY = !sr.flipY;
    }
}
