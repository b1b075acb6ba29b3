/*
 * Plays this object's shared AudioSource whenever either player's jump flag reads true in a
 * physics step; both controllers are assigned in the inspector.
 */
using UnityEngine;

public class AudioController : MonoBehaviour
{
    [Header("Scripts")]
    [SerializeField]
    private PlayerControle _Player01;
    [SerializeField]
    private Player02Controle _Player02;
    
    private AudioSource _audiFx;
    void Start()
    {
        _audiFx = this.GetComponent<AudioSource>();
    }

    void FixedUpdate()
    {
        if(_Player01._pulando)
            _audiFx.Play();
        if(_Player02._pulando)
            _audiFx.Play();
    }
}
