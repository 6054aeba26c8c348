/*
 * Drives the player. While health is above zero, it starts the run on the first input, then jumps,
 * dashes and moves every frame; when health reaches zero, it plays the death sound and slows time.
 * Horizontal input is taken from PhoneInput flags at the end of Update, so Move and Dash use the
 * previous frame's value. Trigger contact with Enemy or WitherHead objects costs one health, at
 * most once per second, unless the player is dashing. Other scripts read First to know whether the
 * game has started.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    Animator _anim;
    public Animator _animCamera;
    Rigidbody2D _rb;
    [HideInInspector]
    public bool First = true;
    public float Movespeed;
    private float jumpbufferTimer;
    public LayerMask groundlayer;
    public float jumpforce = 7f;
    private AudioSource _audiosource;
    public AudioClip _Death;
    public AudioClip _Hurt;
    public AudioClip _ClipJump;
    /// <summary>
    /// Health starts at 4. UImanager.ThrowCoin restores it to 10, and the health bar treats 10 as
    /// full.
    /// </summary>
    public int Health = 4;
    /// <summary>
    /// This flag is cleared every frame while Health is positive, so a revived player can die
    /// again.
    /// </summary>
    bool isDeath = false;
    float hurtTimer;
    
    public bool isDash = false;
    private float DashTimer;
    private float Dashdirection;
    /// <summary>
    /// This is the time the current dash ends, 0.2 s after it starts.
    /// </summary>
    private float DashresumeTime;
    public float dashdistance;
    public AudioClip _shiftsound;
    bool shiftsoundcan;
    public GameObject zhongfenonhead;

    public PhoneInput pInput;
    float HorizontalInput;
    /// <summary>
    /// Jumps are spaced at least 0.1 s apart.
    /// </summary>
    float jumptimer;
    // Start is called before the first frame update
    void Start()
    {
        _anim = GetComponent<Animator>();
        _rb = GetComponent<Rigidbody2D>();
        _audiosource = GetComponent<AudioSource>();
        hurtTimer = Time.time;
        DashTimer = Time.time;
        shiftsoundcan = true;
        jumptimer = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        if (Health > 0)
        {
            isDeath = false;
            AfterJump();
            Jump();
            Dash();
            Move();
        }
        // Death runs once each time health falls to zero or below.
        if (Health <= 0 && !isDeath)
        {
            Death();
        }
       
        // If both flags were set, left would win, because its assignment comes second.
        if (pInput.isRight)
        {
            HorizontalInput = 1f;
        }
        if (pInput.isLeft)
        {
            HorizontalInput = -1f;
        }
        if (!pInput.isRight && !pInput.isLeft)
        {
            HorizontalInput = 0f;
        }

    }
    void AfterJump() {
        // && binds tighter than ||, so any left click sets IsRun and First again. Space or
        // joystick-up only count before the first start.
        if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space) && First || pInput.isjunp && First)
        {
            _anim.SetBool("IsRun",true);
            First = false;
        }
    }
    void Jump() {

        
        // A jump needs contact with groundlayer, the joystick pushed up and 0.1 s since the last
        // jump. The zero x velocity set here is overwritten by Move later in the same Update.
        if ((_rb.IsTouchingLayers(groundlayer)) && pInput.isjunp && jumptimer+0.1f < Time.time) {
            jumptimer = Time.time;
            _rb.velocity = new Vector2(0f, jumpforce);
            jumpbufferTimer = 0f;
            _audiosource.PlayOneShot(_ClipJump);
        }
        // Any vertical speed beyond ±0.01 counts as airborne for the Jump animation.
        if (_rb.velocity.y > 0.01f || _rb.velocity.y < -0.01)
        {
            _anim.SetBool("Jump",true);
        }
        else
        {
            _anim.SetBool("Jump",false);
        }
    }
    void Move() {
        // Vertical velocity is left to physics; horizontal speed is +Movespeed, -Movespeed or 0.
        _rb.velocity = new Vector2(HorizontalInput* Movespeed, _rb.velocity.y) ;
    }
    void Death() {
        isDeath = true;
        _audiosource.PlayOneShot(_Death);
        // A timeScale of 0.05 slows the game to a twentieth of normal speed rather than pausing
        // it. Reset.GameReset and UImanager.ThrowCoin set it back to 1.
        Time.timeScale = 0.05f;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Both tags share the same one-second cooldown held in hurtTimer.
        if (collision.gameObject.tag == "Enemy"&& Time.time > hurtTimer + 1)
        {
            Hurt();
            
        }
        if (collision.gameObject.tag == "WitherHead" && Time.time > hurtTimer + 1)
        {
            Hurt();
        }

    }
    /// <summary>
    /// Clears the hurt and camera-shake flags. Hurt schedules it 0.5 s after a hit, and a dash
    /// start calls it directly to cancel them.
    /// </summary>
    void SetAni()
    {
        _anim.SetBool("IsHurt", false);
        _animCamera.SetBool("IsShake", false);
    }
    void Hurt()
    {
        if (!isDash)
        {
            // Dashing grants invulnerability.
            Health--;
            _anim.SetBool("IsHurt", false);
            _anim.SetBool("IsHurt", true);
            _audiosource.PlayOneShot(_Hurt);
            _animCamera.SetBool("IsShake", true);
            Invoke("SetAni", 0.5f);
            // hurtTimer only moves on a hit that lands, so a hit blocked by a dash starts no
            // cooldown.
            hurtTimer = Time.time;
        }
        

    }
    void Dash() {
        // Dashdirection keeps the last nonzero input, so a dash with the joystick centred goes the
        // way the player last moved. Before any movement it stays 0.
        if (HorizontalInput != 0 && !isDash)
        {
            Dashdirection = HorizontalInput;
        }

        // Holding shift restarts the dash every 0.3 s, and each start ends 0.2 s later.
        if (pInput.isShift && DashTimer + 0.3f < Time.time)
        {
            if (shiftsoundcan)
            {
                shiftsoundcan = false;
                _audiosource.PlayOneShot(_shiftsound);
            }
            _rb.velocity = new Vector2(_rb.velocity.x, 0);
            // Gravity is zeroed for the dash; BetterJump sets it again once the dash is over.
            _rb.gravityScale = 0;
            DashTimer = Time.time;
            isDash = true;
            DashresumeTime = DashTimer + 0.2f;
            _anim.SetBool("IsDash", true);
            SetAni();
        }
        // This is checked every frame; once 0.2 s have passed, it clears isDash, the IsDash flag
        // and the sound guard.
        if (Time.time > DashresumeTime)
        {
            isDash = false;
            _anim.SetBool("IsDash", false);
            shiftsoundcan = true;
        }
        if (isDash)
        {
            // Lerping toward a point dashdistance ahead covers 15 * deltaTime of that distance
            // each frame. At 60 fps with dashdistance 5, that is 1.25 units per frame.
            transform.position = Vector2.Lerp(transform.position,
               new Vector2(transform.position.x + Dashdirection * dashdistance, transform.position.y)
               ,15 * Time.deltaTime);
        }
    }

    /// <summary>
    /// Moves zhongfenonhead to a fixed local offset; BackPlace puts it at the other offset.
    /// </summary>
    public void ShiftChangePlace()
    {
        zhongfenonhead.transform.localPosition = new Vector2(1.5f, 0.46f);
    }
    public void BackPlace()
    {
        zhongfenonhead.transform.localPosition = new Vector2(0.56f, 1.5f);
    }
}
