using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Places a new coin at this object's position every 5 seconds.
/// </summary>
public class GeracaoMoeda : MonoBehaviour
{
    public GameObject _moeda;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(newMoeda());
    }

     void SpawnMoeda() 
    {
       GameObject bloco = Instantiate(_moeda);
       // All coins appear at the same point, so the spawner's place sets the coin height.
       bloco.transform.position = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

     IEnumerator newMoeda()
    {
    // The first coin comes only after the first 5 second wait.
    while (true)
    {
        yield return new WaitForSeconds(5f);
        SpawnMoeda();
    }
    }
}
