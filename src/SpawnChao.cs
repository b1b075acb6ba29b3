using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Places a new platform piece at this object's position every 5 seconds.
/// </summary>
public class SpawnChao : MonoBehaviour
{
    public GameObject Chao01;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(newPlataforma());
    }

     void SpawnPlataforma() 
    {
       GameObject bloco = Instantiate(Chao01);
       // Pieces appear at one fixed point, so gaps depend on how fast they move.
       bloco.transform.position = transform.position;
    }
    // Update is called once per frame
    void Update()
    {
        
    }

     IEnumerator newPlataforma()
    {
    // Stops only when the object is disabled or destroyed.
    while (true)
    {
        yield return new WaitForSeconds(5f);
        SpawnPlataforma();
    }
    }
}
