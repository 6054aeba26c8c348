using UnityEngine;

/// <summary>
/// Eases toward the player and sways to a random tilt; plays the death clip once when the linked
/// EnemyHealth drops below zero.
/// </summary>
public class eyetarget : MonoBehaviour {


    // Start is called before the first frame update
    Transform _player;
    Transform _eyetarget;
    private bool canSound = true;
    Vector3 targetRotation;
    private AudioSource audiosource;
    public AudioClip _death;
    public EnemyHealth _enemyheath;

    void Start()
    {
        _player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        _eyetarget = GetComponent<Transform>();
        // Picks a new tilt target every 2 seconds, starting immediately.
        InvokeRepeating("RandomRotation",0,2);
        audiosource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        _eyetarget.position = Vector3.Lerp(_eyetarget.position,_player.position,1 * Time.deltaTime);
        transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, targetRotation, 0.4f * Time.deltaTime);

        // Strictly below zero, so a health of exactly 0 never triggers the clip; canSound keeps it
        // to one play.
        if(_enemyheath.Health <0 && canSound)
        {
            audiosource.PlayOneShot(_death);
            canSound = false;
        }
    }
    private void RandomRotation()
    {
        // Integer Range with an exclusive max, so tilt is 10 to 169 degrees.
        targetRotation = new Vector3(0, 0, Random.Range(10, 170));
    }

}
