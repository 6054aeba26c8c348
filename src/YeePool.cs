/*
 * Every 15 to 24 seconds, plays a clip and brings _yee back: moved to its start point, activated,
 * and its health reset to 40.
 */
using UnityEngine;

public class YeePool : MonoBehaviour
{
    public GameObject _yee;
    PeeshooterHealth health;
    float timer;
    float RandomTimer;
    AudioSource _audiosource;
    public AudioClip _yeeee;
    // Start is called before the first frame update
    void Start()
    {
        this.gameObject.AddComponent<AudioSource>();
        _audiosource = GetComponent<AudioSource>();
        health = _yee.GetComponent<PeeshooterHealth>();
        // Integer Range excludes 25, so each delay is a whole 15 to 24 seconds.
        RandomTimer = UnityEngine.Random.Range(15, 25);
        timer = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        // Example: timer 10 and delay 20 fire once Time.time passes 30.
        if (timer + RandomTimer < Time.time)//每xx秒出現一次
        {
            timer = Time.time;
            RandomTimer = UnityEngine.Random.Range(15, 25);
            _audiosource.PlayOneShot(_yeeee);
            _yee.transform.localPosition = new Vector2(-31,0.88f);
            _yee.SetActive(true);
            health.Health = 40f;

        }
    }
}
