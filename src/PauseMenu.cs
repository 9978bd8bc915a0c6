using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class PauseMenu : MonoBehaviour
{

    public GameObject player;
    public bool isPaused;
    public GameObject pauseMenuCanvas;
    public Text highScore;
    public static float newHighScore;
    public AdManager ShowAd; //Reference to Ad manager script
    public float[] randomTimes;
    int index;
  
    float randomTimer;
    bool isTimerLess;
    public static int restartCount = 1;
    public static int tipGate;
    //Tips to display
    public string[] Tips;
    public Text HudTipTextBox;
    int s = 1;

    void Start()
    {
        
      
        pauseMenuCanvas = GameObject.FindWithTag("Canvas");
      
        highScore.text = PlayerPrefs.GetFloat("HighScore",0).ToString("F0");
        ShowAd = GameObject.FindWithTag("Ad Manager").GetComponent<AdManager>();
    
        GetRandomTime();
        s = 0;
        tipGate = -1;
        changeTipMessage();
    }
    void Update()
    {
        //Save high Score
        newHighScore = ScoreCounter.scoreCounter;
        if (ScoreCounter.scoreCounter > PlayerPrefs.GetFloat("HighScore", 0))
        {
            PlayerPrefs.SetFloat("HighScore", newHighScore);
            highScore.text = ScoreCounter.scoreCounter.ToString("F0");
        }
        if (Input.GetKey(KeyCode.W))
        {
            PlayerPrefs.DeleteKey("HighScore");
        }
        //Pause Game 
        if (!player.activeSelf)
        {
            isPaused = true;

        }
        else
        {
            isPaused = false;
        }

        if (isPaused)
        {
            // tipGate is -1 whenever the game runs, so a new tip is picked once per pause instead of
            // every frame; resuming sets it back to -1.
            if (tipGate < 0)
            {
                changeTipMessage();
                tipGate++;
            }
            pauseMenuCanvas.SetActive(true);
        }
        else
        {
            pauseMenuCanvas.SetActive(false);
            tipGate = -1;
        }
        //Timer for Ad's
        if(!playerDeath.isPlayerDead)
        {
            randomTimer -= Time.deltaTime;
            if(randomTimer <= 0f)
            {
                isTimerLess = true;

            }
        }

    }

    

    public void Restart()
    {
        //Random Int for show Ad
        int r = Random.Range(3, 6);
           
        //Show Ad
        if (restartCount >= r || isTimerLess)
        {
            ShowAd.showAd();
            if(!isTimerLess)
            {
                restartCount = 0;
            }
            isTimerLess = false;

        }
        // restartCount is static, so the count survives the scene reload below.
        restartCount++;
       
        //Restart Game
        isPaused=false;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        // Statics are not reset by reloading the scene, so the countdown and death flag are set
        // back here.
        countDownText.timeLeft = 25f;
        playerDeath.isPlayerDead = false;

    }
    void GetRandomTime()
    {
        // randomTimes must not be empty; one duration is drawn per scene load.
        index = Random.Range(0,randomTimes.Length);
        randomTimer = randomTimes[index];
    }
    void changeTipMessage()
    {

        HudTipTextBox.text = "Tip: " + Tips[Random.Range(0, Tips.Length)];

    }

    
   
}
