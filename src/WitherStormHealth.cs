/*
 * Tracks boss health. Each Bullet trigger while health is positive costs 1.5, destroys the bullet,
 * shows the boss bar and may play a hurt clip. The bar hides once ten seconds pass without a hit.
 * MaxHealth records the starting Health.
 */
using UnityEngine;

public class WitherStormHealth : MonoBehaviour
{
    public float Health;
    public float MaxHealth;
    public AudioClip[] _hurt;
    private AudioSource _audiosource;
    private float timer;
    public GameObject BossHpBar;
    float timerHp;
    // Start is called before the first frame update
    void Start()
    {
        _audiosource = GetComponent<AudioSource>();
        timer = Time.time;
        timerHp = Time.time;
        MaxHealth = Health;
    }

    // Update is called once per frame
    void Update()
    {
        if(timerHp+10 < Time.time)
        {
            BarSetActivef();
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (Health > 0 && collision.gameObject.tag == "Bullet")
        {
            Health -= 1.5f;
            Destroy(collision.gameObject);
            BarSetActive();
            timerHp = Time.time;
            // Hurt clips play at most once every two seconds, however often bullets land.
            if(timer + 2 < Time.time)
            {
                timer = Time.time;
                // Integer Random.Range excludes the upper bound, so every index of _hurt can be
                // picked.
                _audiosource.PlayOneShot(_hurt[Random.Range(0,_hurt.Length)]);
            }
        }
    }

    void BarSetActive()
    {
        BossHpBar.SetActive(true);
    }
    void BarSetActivef()
    {
        BossHpBar.SetActive(false);
    }
}
