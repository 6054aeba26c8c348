/*
 * Tracks health that bullets reduce. Once health goes below zero, it spawns copies of a body
 * object and a smoke object here and then destroys itself.
 */
using UnityEngine;

public class EnemyHealth : MonoBehaviour
{
    public float Health;
    AudioSource _audiosource;
    public AudioClip _hurt;
    public GameObject _body;
    public GameObject Smoke;
    // Start is called before the first frame update
    void Start()
    {
        _audiosource = GetComponent<AudioSource>();
       
    }

    // Update is called once per frame
    void Update()
    {
        // Exactly 0 still counts as alive; only a negative value triggers death.
        if (Health < 0)
        {
            // The templates are moved first, so the Instantiate copies appear at this position.
            _body.transform.position = transform.position;
            Smoke.transform.position= new Vector3(transform.position.x, transform.position.y,-8f);
            Instantiate(_body);
            Instantiate(Smoke);
            Destroy(gameObject);
            
        }
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Bullet")
        {
            // Each bullet costs 1.5 and is destroyed, and the enemy is nudged 0.1 along its own x
            // axis.
            Health -= 1.5f;
            Destroy(collision.gameObject);
            Debug.Log("isBullet");
            _audiosource.PlayOneShot(_hurt);
            transform.Translate(0.1f, 0f, 0f, Space.Self);
        }
    }
}
