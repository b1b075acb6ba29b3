/*
 * Keeps each player's best total in PlayerPrefs. Start loads the stored bests and sums each
 * player's two saved scores, then Update shows the bests and saves any total that beats them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Recorde : MonoBehaviour
{
    public Text PntP1;
    public Text PntP2;
    public int pntP2tot;
    public int pntP1tot;
    public int pntP1Max;
    public int pntP2Max;

    void Start()
    {
        pntP1Max = 0;
        pntP2Max = 0;
        if (PlayerPrefs.HasKey("pntP1Max"))
        {
            pntP1Max = PlayerPrefs.GetInt("pntP1Max");
        }
        if (PlayerPrefs.HasKey("pntP2Max"))
        {
            pntP2Max = PlayerPrefs.GetInt("pntP2Max");
        }
        // For example, score01 = 3 and pontuacaoP1 = 5 give a total of 8.
        pntP1tot = PlayerPrefs.GetInt("score01") + PlayerPrefs.GetInt("pontuacaoP1");
        pntP2tot = PlayerPrefs.GetInt("score02") + PlayerPrefs.GetInt("pontuacaoP2");
    }

    // Update is called once per frame
    void Update()
    {
        // The labels are set before the check below, so a new best appears one frame later.
        PntP1.text = pntP1Max.ToString();
        PntP2.text = pntP2Max.ToString();

        // The comparison is strict, so an equal total leaves the stored best unchanged.
        if(pntP1tot > pntP1Max)
        {
            pntP1Max = pntP1tot;
            PlayerPrefs.SetInt("pntP1Max", pntP1Max);
        }

        if (pntP2tot > pntP2Max)
        {
            pntP2Max= pntP2tot;
            PlayerPrefs.SetInt("pntP2Max", pntP2Max);
        }
    }
}
