using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's integer health as text, refreshed every frame.
/// </summary>
public class HealthUI : MonoBehaviour
{
    private Text _healthText;
    private PlayerController _player;
    // Start is called before the first frame update
    void Start()
    {
        

        _healthText = GetComponent<Text>();
        // Needs an object tagged Player with a PlayerController at start.
        _player = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
        _healthText.text = "Health:" + _player.Health;
    }
}
