/*
 * Scatters noc (100) instances of coinprefab at y 0, at random x and z within the cm/cM bounds, at
 * start. It keeps them in coins, which Lenador walks through by index as its tree list.
 */
using UnityEngine;

public class Coingenerator : MonoBehaviour
{
    public GameObject coinprefab;
    public GameObject[] coins;
    public GameObject[] activetrees;
    int noc = 100;
    Vector3 coinpotition;
    public float cmx = -9;
    public float cMx = 82;
    public float cmz = 40;
    public float cMz = 50;
    // Start is called before the first frame update
    void Start()
    {
        coins = new GameObject[noc];
        // Without a prefab, the array stays full of nulls.
        if (coinprefab != null)
        {
            for (int i = 0; i <noc; i++)
            {
                float x = Random.Range(cmx, cMx);
                float z = Random.Range(cmz, cMz);
                coinpotition = new Vector3(x, 0, z);
                coins[i] = Instantiate(coinprefab, coinpotition, new Quaternion(-90, Random.Range(0, 10), 0, 100));
            }
        }
    }

    // Update is called once per frame
    void Update()
    {  
    }
}
