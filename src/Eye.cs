/*
 * Controls an enemy eye that turns toward the player and lunges its local position out to x -10
 * and back. In the first state, Dashbool starts lunges on a fixed repeat. Once EnemyHealth drops
 * below 100, a faster second state spaces lunges by health times 0.02 seconds. Dash and Dash2
 * share the flags isDash, isDashin, isBack, isDashStart and canRoar and the recorded
 * DashStartPoint. Between lunges the eye eases toward an arm length read from armlengthCurve.
 */
using UnityEngine;
public class Eye : MonoBehaviour
{
    Animator Anim;

    // Start is called before the first frame update
    public Transform _target;
    Transform _eye;
    Vector3 dir;
    public float danshdistance;
    public AnimationCurve armlengthCurve;
    public float armlength;
    public GameObject _eyetarget;
    /// <summary>
    /// Set to start a lunge; cleared when the return leg finishes.
    /// </summary>
    bool isDash;
    bool isBack;
    /// <summary>
    /// True while the outward leg may run; false during the return.
    /// </summary>
    bool isDashin;
    bool isDashStart;
    Vector3 DashStartPoint;
    AudioSource _audiosource;
    public AudioClip Roar;
    public AudioClip Roar2;
    public AudioClip Death;
    public GameObject _deathsmoke;
    /// <summary>
    /// Allows one roar per leg; reset at the end of each leg.
    /// </summary>
    bool canRoar = true;
    public bool isSecondState;
    EnemyHealth _health;
    float dashTimer;
    void Start()
    {
        _audiosource = GetComponent<AudioSource>();
        _target = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        _eye = this.GetComponent<Transform>();
        // First lunge after 3 seconds, then every 5, until the switch to the second state cancels
        // it.
        InvokeRepeating("Dashbool", 3f, 5f);
        isDash = false;
        isDashin = true;
        isDashStart = true;
        _audiosource.PlayOneShot(Roar);
        Anim = GetComponent<Animator>();
        _health = GetComponent<EnemyHealth>();

    }

    // Update is called once per frame
    void Update()
   
    {

        FacePlayer();
        // Only Dash runs in the first state; afterwards Dash2 takes over the same flags, so a
        // lunge in progress at the switch finishes under Dash2.
        if(isSecondState==false)
        Dash();
        if (_health.Health <100f)
        {
            // Entering the second state spawns the smoke once and restarts the dash clock.
            if (!isSecondState)
            {
                _deathsmoke.transform.position = new Vector3(transform.position.x, transform.position.y, -6f);
                Instantiate(_deathsmoke);
                dashTimer = Time.time;
            }
            Anim.SetBool("IsSecondState", true);
            CancelInvoke("Dashbool");
            isSecondState = true;
        }
        if(isSecondState==true)
        {
            // The gap shrinks with health: at 80 health a new lunge may be flagged 1.6 seconds
            // after the previous flag.
            if(Time.time>dashTimer+_health.Health*0.02f)
            {
                dashTimer = Time.time;
                isDash = true;
            }
            Dash2();
        }
        // Arm easing pauses during a lunge, so only the dash code moves the eye then.
        if (isDash == false)
        {
            // eulerAngles.z is read in degrees from 0 to 360, which is the curve's input.
            armlength = armlengthCurve.Evaluate(_eyetarget.transform.eulerAngles.z);
            transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(armlength, 0f, 0f), 0.4f * Time.deltaTime);

        }
    }
    void FacePlayer()
    {
        // dir points from the player to the eye; turning speed is 0.8 per second in the first
        // state and 3 in the second.
        dir = _eye.position - _target.position;
     if(isSecondState==false)
        transform.right = Vector3.Lerp(transform.right, new Vector3(dir.x, dir.y, 0f), 0.8f * Time.deltaTime);
        if (isSecondState == true)
            transform.right = Vector3.Lerp(transform.right, new Vector3(dir.x, dir.y, 0f), 3f * Time.deltaTime);
    }
    void Dash()
    {
        if (isDash == true && isDashin == true)
        {
            if (canRoar==true)
            {
                canRoar = false;
                _audiosource.PlayOneShot(Roar);
            }
            if (isDashStart == true)
            {
                isDashStart = false;
                DashStartPoint = transform.localPosition;
            }
            // Lerp closes only a fraction of the gap each frame, so -10 is approached but not
            // reached, and the -9.8 check ends the leg.
            transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(-10f, 0f, 0f), 3f * Time.deltaTime);
            if(transform.localPosition.x<-9.8f)
            {
                isDashin = false;
                isBack = true;
                canRoar = true;
            }
        }
        if (isDash == true && isBack == true)
        {
            if (canRoar == true)
            {
                canRoar = false;
                _audiosource.PlayOneShot(Roar);
            }
            transform.localPosition = Vector3.Lerp(transform.localPosition,DashStartPoint, 3f * Time.deltaTime);
            // The return ends within 0.3 of the start x, and resetting the flags lets the next
            // isDash record a fresh start point.
            if (transform.localPosition.x > DashStartPoint.x - 0.3f)
            {
                isDashin = true;
                isDash = false;
                isBack = false;
                isDashStart = true;
                canRoar = true;
            }
        }
    }
    /// <summary>
    /// Same sequence as Dash, but with Roar2 and faster easing: 4.5 outward and 3.5 back.
    /// </summary>
    void Dash2()
    {
        if (isDash == true && isDashin == true)
        {
            if (canRoar == true)
            {
                canRoar = false;
                _audiosource.PlayOneShot(Roar2);
            }
            if (isDashStart == true)
            {
                isDashStart = false;
                DashStartPoint = transform.localPosition;
            }
            transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(-10f, 0f, 0f), 4.5f * Time.deltaTime);
            if (transform.localPosition.x < -9.8f)
            {
                isDashin = false;
                isBack = true;
                canRoar = true;
            }
        }
        if (isDash == true && isBack == true)
        {
            if (canRoar == true)
            {
                canRoar = false;
                _audiosource.PlayOneShot(Roar2);
            }
            transform.localPosition = Vector3.Lerp(transform.localPosition, DashStartPoint, 3.5f * Time.deltaTime);
            if (transform.localPosition.x > DashStartPoint.x - 0.3f)
            {
                isDashin = true;
                isDash = false;
                isBack = false;
                isDashStart = true;
                canRoar = true;
            }

        }
        
    }
    void Dashbool()
    {
        isDash = true;
    }
    
}
