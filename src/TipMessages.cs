using UnityEngine;
using UnityEngine.UI;

public class TipMessages : MonoBehaviour
{

    public Text TipMessage;
    public string[] tips;

    // Use this for initialization
    void Start()
    {
        // Overwrites any Text assigned in the Inspector with the one on this object.
        TipMessage = GetComponent<Text>();

    }

    // Update is called once per frame
    void Update()
    {

    }
}
