using UnityEngine;

/// <summary>
/// Trigger zone that flips the player's gravity upward on entry.
/// </summary>
public class Rax : MonoBehaviour
{
    public Rigidbody2D _player;
    public bool CannotJump;
    // Start is called before the first frame update
    void Start()
    {
        CannotJump = false;
        _player = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            CannotJump = true;
            // Gravity stays -1 after exit; only CannotJump is cleared.
            _player.gravityScale = -1;
            
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            CannotJump = false;
        }
    }
}
