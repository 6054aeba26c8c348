using UnityEngine;

/// <summary>
/// Loses 1.5 per bullet and is destroyed once health goes below zero.
/// </summary>
public class PeeshooterHealth : MonoBehaviour
{
    public float Health;
    public AudioClip _hurt;
    private AudioSource _audiosource;
    // Start is called before the first frame update
    void Start()
    {
        _audiosource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Strictly below zero: a health of exactly 0 survives.
        if(Health < 0)
        {
            Destroy(gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Bullet")
        {
            Health -= 1.5f;
            Destroy(collision.gameObject);
            _audiosource.PlayOneShot(_hurt);

        }
    }
}
