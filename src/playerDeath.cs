using UnityEngine;


public class playerDeath : MonoBehaviour
{

    public GameObject player;
    public GameObject deathParticle;
    public GameObject pane; //Pane to pop up when player dies
    public static bool killPlayer = true;//Boolean for timer token not to kill
    public static bool isPlayerDead;
    public ManageSpawns SpawnManager;

    void Start()
    {
        player = GameObject.Find("Player");
        SpawnManager = GameObject.FindWithTag("Spawn Manager").GetComponent<ManageSpawns>();
    }

    void OnTriggerEnter(Collider other)
    {
        // Kills only while killPlayer is set, so clearing it lets the player pass through.
        if (other.tag == "Player" && killPlayer)
        {
            Instantiate(deathParticle, transform.position, Quaternion.identity);
            

            Instantiate(pane, transform.position, Quaternion.identity);//Show Pane with Score and Play again options
            // ScoreCounter and PauseMenu read this static to stop scoring and the ad timer.
            isPlayerDead = true;
            updateDeathMessage.diedByBlock = true;

            // PauseMenu treats an inactive player as paused and shows the pause canvas.
            GameObject.FindWithTag("Player").SetActive(false);
            SpawnManager.StopSpawners();//Stop all spawners

        }



    }

}
