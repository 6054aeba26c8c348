/*
 * Starts the game on the first left click or Space press. It triggers the player and camera
 * animations, turns on the player's physics body with an upward velocity of 13, destroys the menu
 * after one second and plays the music once. firstJump limits this to a single run.
 */
using UnityEngine;

public class Intro : MonoBehaviour {
    bool firstJump = true;
    public Animator _amim;
    public Animator _camAni;
    public GameObject _meun;
    public Rigidbody2D _playerRB2D;
    AudioSource _musicplayer;
    public AudioClip _Music;
    void Start()
    {
        _musicplayer = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        IntroAnimation();
    }

    void IntroAnimation()
    {
        if (Input.GetMouseButtonDown(0) && firstJump || Input.GetKeyDown(KeyCode.Space) && firstJump) {
            _amim.SetBool("Left", true);
            _playerRB2D.simulated = true;
            _playerRB2D.velocity = new Vector2(0f, 13f);
            Destroy(_meun, 1f);
            _camAni.SetBool("Enlarge", true);
            firstJump = false;
            _musicplayer.PlayOneShot(_Music);
        }
    }
}
