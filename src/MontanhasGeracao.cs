using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Places a new mountain at this object's position every 15 seconds.
/// </summary>
public class MontanhasGeracao : MonoBehaviour
{
    public GameObject Montanhas01;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(newMontanhas());
    }

     void SpawnMontanhas() 
    {
       GameObject bloco = Instantiate(Montanhas01);
       // Only the position is set; rotation and scale come from the prefab.
       bloco.transform.position = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

     IEnumerator newMontanhas()
    {
    // Loops forever; stopping needs the object disabled or destroyed.
    while (true)
    {
        yield return new WaitForSeconds(15f);
        SpawnMontanhas();
    }
    }
}
