/*
 * Every five seconds picks a random number and spawns one of four cloud prefabs at this spawner's
 * position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NuvensGeracao : MonoBehaviour
{
    public GameObject Nuvem01;
    public GameObject Nuvem02;
    public GameObject Nuvem03;
    public GameObject Nuvem04;

    private float x;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(newNuvem());
    }

     void SpawnNuvem() 
    {
       // The integer Range excludes its upper bound, so values run 0 to 5; 4 and 5 match no case,
       // so about one tick in three spawns nothing.
       switch (Random.Range(0,6))
       {
        case 0:
        GameObject bloco = Instantiate(Nuvem01);
        bloco.transform.position = transform.position;
        break;

        case 1:
        GameObject bloco2 = Instantiate(Nuvem02);
        bloco2.transform.position = transform.position;
        break;

        case 2:
        GameObject bloco3 = Instantiate(Nuvem03);
        bloco3.transform.position = transform.position;
        break;

        case 3:
        GameObject bloco4 = Instantiate(Nuvem04);
        bloco4.transform.position = transform.position;
        break;

       }
    }

    // Update is called once per frame
    void Update()
    {
        if(x <= -3f)
        {
        Destroy(this.gameObject);
        }
    }

     IEnumerator newNuvem()
    {
    while (true)
    {
        // The first cloud comes five seconds after Start; the loop ends only when this object is
        // destroyed or deactivated.
        yield return new WaitForSeconds(5f);
        SpawnNuvem();
    }
    }
}
