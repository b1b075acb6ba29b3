/*
 * Sair closes the running application through Application.Quit.
 */
using UnityEngine;

public class SairScene : MonoBehaviour
{
    public void Sair()
    {
        Application.Quit();
    }
}
