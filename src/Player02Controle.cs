/*
 * Update refreshes the ground test with a linecast to _groundCheck on the Ground layer, then sets
 * player 2's jump and crouch flags from W and S; FixedUpdate turns each set flag into a vertical
 * force and clears it.
 */
using UnityEngine;

public class Player02Controle : MonoBehaviour
{
    [Header("Configuracao do Player")]
    public Rigidbody2D _Player02RD2D;
    public Animator _anime;
    public float _puloForca;
    public float _agacharForca;
    public Transform _groundCheck;
    private bool _noChao;
    public bool _pulando;
    public bool _agachando;

    void Awake()
    {
        _Player02RD2D = this.GetComponent<Rigidbody2D>();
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
        // A force applied in one physics step; the flag holds until that step runs.
        if(_pulando)
        {
            _Player02RD2D.AddForce(new Vector2(0f,_puloForca));
            _pulando = false;
            Debug.Log("Player 2 Pulou");
        }

        if(_agachando)
        {
            _Player02RD2D.AddForce(new Vector2(0f,-_agacharForca));
            _agachando = false;
            Debug.Log("Player 2 Agachou");
        }
    }

    public void Agachar()
    {
        // Holding S sets the flag again every frame, so a downward force is added in the first
        // physics step after each frame while the key stays down.
        _agachando = Input.GetKey(KeyCode.S);
        _anime.SetBool("Agachar", _agachando);
    }

    public void Pular()
    {
        // W counts only on the frame it goes down and only while grounded, since && binds before
        // ||.
        _pulando = _pulando || Input.GetKeyDown(KeyCode.W) && _noChao;
    }
}
