using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every 2.5 seconds places a hydrant or one of two frisbees at this object's position.
/// </summary>
public class SpawnObjetos : MonoBehaviour
{
    public GameObject Hidrante01;
    public GameObject Frisbee01;
    public GameObject Frisbee02;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(newObjetos01());
    }

     void SpawnObjetos01() 
    {
        // Int bounds exclude 3, so each of the three items has a one-in-three chance.
        switch (Random.Range(0,3))
       {
        case 0:
        GameObject bloco =Instantiate(Hidrante01);
        bloco.transform.position = transform.position;
        break;
        case 1:
        GameObject bloco2 =Instantiate(Frisbee01);
        bloco2.transform.position = transform.position;
        break;
        case 2:
        GameObject bloco3 =Instantiate(Frisbee02);
        bloco3.transform.position = transform.position;
        break;
       }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

     IEnumerator newObjetos01()
    {
    while (true)
    {
        //delay entre as gerações dos objetos na fase
        yield return new WaitForSeconds(2.5f);
        // Each call places exactly one object.
        SpawnObjetos01();
    }
    }
}
