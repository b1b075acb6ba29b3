/*
 * Builds up frame time and, whenever intervaloSpawn seconds have passed, spawns the obstacle
 * prefab at this spawner's x at one of two random heights.
 */
using UnityEngine;

public class OssosSpawn : MonoBehaviour
{
    public GameObject obstaculoPrefab;
    public float intervaloSpawn;
    public float currentTime;
    public float timer;
    private int posicao;
    private float y;
    // Start is called before the first frame update
    void Start()
    {
        currentTime = 0;
        timer = 0;
    }

    // Update is called once per frame
    void Update()
    {
        timer = timer + Time.deltaTime;
        currentTime = currentTime + Time.deltaTime;
        if (currentTime >= intervaloSpawn)
        {
              // Resetting to zero drops any overshoot: with a 2 s interval and a frame at 2.03 s,
              // the next spawn needs another full 2 s.
              currentTime = 0;

              // The integer Range excludes 100, so 1 to 49 picks -0.2 and 50 to 99 picks -0.05, a
              // near even split.
              posicao = Random.Range(1,100);

              if(posicao < 50)
              {
                  y = -0.2f;
              }
              else
              {
                  y = -0.05f;
              }
              GameObject tempObj = Instantiate(obstaculoPrefab);
              tempObj.transform.position = new Vector3(transform.position.x, y, tempObj.transform.position.z);
             
        }
    }
}
