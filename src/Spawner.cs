/*
 * Spawns a random Citizen prefab at Spawn after the initial 5 seconds, then every 7.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
    public Transform Spawn;
    public GameObject[] Citizen;
    public float timer = 5f;
    private int randomInt;

    public Citizen cit;

    void Update()
    {
        timer -= Time.deltaTime;
        if (timer <= 0f)
        {
            SpawnCitizen();
            timer = 7f;
        }
    }

    private void SpawnCitizen()
    {

        // The int overload excludes the upper bound, giving an index from 0 to Length-1.
        randomInt = Random.Range(0, Citizen.Length);


        Instantiate(Citizen[randomInt], Spawn.position, Spawn.rotation);
    }
}
