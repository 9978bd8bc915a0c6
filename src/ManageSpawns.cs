/*
 * Deactivates every object in spawners; countDownText calls this when time runs out.
 */
using UnityEngine;

public class ManageSpawns : MonoBehaviour
{

    public GameObject[] spawners;

    public void StopSpawners()
    {
        foreach (GameObject spawner in spawners)
        {
            spawner.SetActive(false);
        }
    }
}
