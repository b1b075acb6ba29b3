using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Places a new tree at this object's position every 15 seconds, with none at the start.
/// </summary>
public class GeracaoArvores : MonoBehaviour
{
    public GameObject Arvores01;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(newArvores());
    }

     void SpawnArvores() 
    {
       // The prefab keeps its own movement; this spawner only sets where it appears.
       GameObject bloco = Instantiate(Arvores01);
       bloco.transform.position = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

     IEnumerator newArvores()
    {
    // Runs until the object is disabled or destroyed, which stops the coroutine.
    while (true)
    {
        yield return new WaitForSeconds(15f);
        SpawnArvores();
    }
    }
}
