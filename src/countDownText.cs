using UnityEngine;
using UnityEngine.UI;

public class countDownText : MonoBehaviour
{

    // Static, so PauseMenu.Restart sets it back to 25 rather than Start.
    public static float timeLeft = 25f;
    Text countDown;

    void Start()
    {
        countDown = GetComponent<Text>();
    }

    void Update()
    {
        if (!playerDeath.isPlayerDead)
        {
            timeLeft -= Time.deltaTime;
            if (timeLeft <= 0f)
            {
                // Out of time ends the run as a block does.
                timeLeft = 0f;
                playerDeath.isPlayerDead = true;
                updateDeathMessage.diedByTime = true;
                GameObject.FindWithTag("Player").SetActive(false);
                GameObject.FindWithTag("Spawn Manager").GetComponent<ManageSpawns>().StopSpawners();
            }
            countDown.text = timeLeft.ToString("F0");
        }
    }
}
