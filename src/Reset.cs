using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Restarts from the Meun scene with time restored.
/// </summary>
public class Reset : MonoBehaviour
{
    PlayerController _playerhealth;
    // Start is called before the first frame update
    void Start()
    {
        _playerhealth = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GameReset()
    {

        // Needs resetting first, since Death left timeScale at 0.05 and it persists across scene
        // loads.
        Time.timeScale = 1f;
        _playerhealth.Health = 10;
        SceneManager.LoadScene("Meun");
    }
}
