/*
 * Spawns projectiles from this transform while the joystick is held and the player's health is
 * above zero. The ShootBasketball flag on zhongfen picks the prefab: bullets spaced by
 * fireTimeBetween, or basketballs every 0.03 s, each with a firing sound. Both modes share
 * fireTimer, so switching modes keeps the time of the last shot.
 */
using UnityEngine;

public class Gunfire : MonoBehaviour {
    public GameObject _bullet;
    public GameObject basketball;
    public float fireTimeBetween;
    private float fireTimer;
    public GunLogic _gundir;
    private PlayerController _playerhealth;
    public zhongfenOnhead zhongfen;
    private AudioSource _audio;
    public AudioClip firesound;
    public Handler handleinput;

    void Start()
    {
        _playerhealth = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
        _audio = GetComponent<AudioSource>();
        fireTimer =  Time.time;
    }

    void Update()
    {
        if (!zhongfen.ShootBasketball && fireTimer + fireTimeBetween < Time.time && handleinput.isDrag && _playerhealth.Health > 0) {
            // The prefab asset is moved and rotated before Instantiate, so the new copy takes the
            // gun's position and angle.
            _bullet.transform.position = transform.position;
            _bullet.transform.eulerAngles = transform.eulerAngles;
            fireTimer = Time.time;
            Instantiate(_bullet);
            _audio.PlayOneShot(firesound);
        }
        if (zhongfen.ShootBasketball && fireTimer + 0.03f < Time.time && handleinput.isDrag && _playerhealth.Health > 0) {
            basketball.transform.position = transform.position;
            basketball.transform.eulerAngles = transform.eulerAngles;
            fireTimer = Time.time;
            Instantiate(basketball);
            _audio.PlayOneShot(firesound);
        }
    }
}
