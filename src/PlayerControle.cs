/*
 * Update tests for ground with a linecast to _groundCheck on the Ground layer, then sets player
 * 1's jump and crouch flags from the arrow keys; FixedUpdate applies an upward or downward force
 * for each set flag and clears it.
 */
using UnityEngine;

public class PlayerControle : MonoBehaviour
{
    [Header("Configuracao do Player")]
    public Rigidbody2D _Player01RD2D;
    public Animator _anime;
    public float _puloForca;
    public float _agacharForca;
    public Transform _groundCheck;
    private bool _noChao;
    public bool _pulando;
    public bool _agachando;

    void Awake()
    {
        _Player01RD2D = this.GetComponent<Rigidbody2D>();
    }

    void Start()
    {
    }

    void Update()
    {
        _noChao = Physics2D.Linecast(transform.position, _groundCheck.position, 1 << LayerMask.NameToLayer("Ground"));
        Pular();
        Agachar();
        
    }

    void FixedUpdate()
    {
        // The flag holds through frames with no physics step in between until the jump is applied.
        if(_pulando)
        {
            _Player01RD2D.AddForce(new Vector2(0f,_puloForca));
            _pulando = false;
            Debug.Log("Player 1 Pulou");
        }

        if(_agachando)
        {
            _Player01RD2D.AddForce(new Vector2(0f,-_agacharForca));
            _agachando = false;
            Debug.Log("Player 1 Agachou");
        }
    }

    public void Agachar()
    {
        // While Down Arrow is held the flag is set anew each frame, so one downward push lands in
        // the first physics step after every such frame.
        _agachando = Input.GetKey(KeyCode.DownArrow);
        _anime.SetBool("Agachar", _agachando);
    }

    public void Pular()
    {
        // Up Arrow counts only on its press frame and only while grounded; && binds before ||.
        _pulando = _pulando || Input.GetKeyDown(KeyCode.UpArrow) && _noChao;
    }
}
