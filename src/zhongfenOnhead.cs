/*
 * Controls the item above the player's head, which starts in basketball mode. After the game
 * starts, pressing Space while isShootCommand is set rolls a random number: it either turns
 * basketball mode on or toggles the IsInk animator flag. While isShootCommand stays set, the
 * IsShooting animation is requested every frame. The remaining methods swap the head and ink-bar
 * sprites into and out of the Kun look, and the ending one turns basketball mode off. Gunfire
 * reads ShootBasketball to choose its projectile.
 */
using UnityEngine;

public class zhongfenOnhead : MonoBehaviour
{
    // Start is called before the first frame update
    Animator _Anim;
    PlayerController _player;
    int Number;
    const int max = 6;
    const int min = 1;
    public bool isShootCommand =false;
    public bool ShootBasketball = false;
    public AudioClip[] clip;
    public GameObject head;
    public GameObject KunHead;
    public GameObject KunInkBar;
    public GameObject StonBar;
    private SpriteRenderer _inkbar;
    private Sprite _stonSprite;

    public AudioClip _Shiftsound;
    public AudioClip _TransAlterSound;
    private AudioSource _audio;
    void Start()
    {
        _Anim = GetComponent<Animator>();
        _player = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
        _inkbar = StonBar.GetComponent<SpriteRenderer>();
        // The starting bar sprite is kept so EndKunkunTranAlterBall can restore it.
        _stonSprite = _inkbar.sprite;
        _audio = GetComponent<AudioSource>();
        _audio.PlayOneShot(clip[0]);
        ShootBasketball = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (!_player.First)
        {
            
            ShootCommand();
        }
    }

    void ShootCommand()
    {
        if (Input.GetKeyDown(KeyCode.Space) && isShootCommand )
        {
            Shift();
            isShootCommand = false;
        }
        if (isShootCommand)
        {
            shootBallAnimation();
        }

    }

    void shootBallAnimation()
    {
        _Anim.SetBool("IsShooting", true);
    }

    void Shift()
    {
        // Integer Random.Range(1, 6) yields 1–5. A roll of 1–3 (three in five) sets basketball
        // mode, and 4–5 toggles IsInk.
        Number = Random.Range(min, max);
        if (Number <= 3)
        {
            ShowBasketBall();
            _audio.PlayOneShot(_TransAlterSound);
        }
        else
        {
            if (_Anim.GetBool("IsInk"))
            {
                _Anim.SetBool("IsInk",false);
            }
            else
            {
                _Anim.SetBool("IsInk", true);
            }

            _audio.PlayOneShot(_Shiftsound);
        }

    }
    void ShowBasketBall()
    {
        ShootBasketball = true;
    }

    void KunkunTranAlterBall()
    {
        head.SetActive(false);
        KunHead.SetActive(true);
        _inkbar.sprite = KunInkBar.GetComponent<SpriteRenderer>().sprite;
    }

    void EndKunkunTranAlterBall()
    {
        _Anim.SetBool("IsShooting", false);
        head.SetActive(true);
        KunHead.SetActive(false);
        ShootBasketball = false;
        _inkbar.sprite = _stonSprite;
    }
}
