/*
 * Sets the body's gravity scale every frame to a heavier falling value or a lighter rising value,
 * and leaves it unchanged while the player dashes or the RAX object's CannotJump is set.
 */
using UnityEngine;

public class BetterJump : MonoBehaviour
{
    public Rigidbody2D _RB2D;
    public Rax _can;
    PlayerController _player;
    bool Jump;
    public PhoneInput pinput;
    // Start is called before the first frame update
    void Start()
    {
        _player= GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
        _can= GameObject.FindGameObjectWithTag("RAX").GetComponent<Rax>();
        if (_player.isDash == false && _can.CannotJump ==false)
        {
            // Gravity 8 applies once falling faster than 0.1 per second or once the jump input is
            // released, so a short press gives a lower jump.
            if (_RB2D.velocity.y < -0.1f||pinput.isjunp==false)
            {
                _RB2D.gravityScale = 8f;
            }
            else
            {
                _RB2D.gravityScale = 5f;
            }
        }

    }
}
