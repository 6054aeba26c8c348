/*
 * At random intervals, sets the IsAttacking animator flag. AttackOnce spawns a basketball at the
 * fire point and plays a sound.
 */
using UnityEngine;

public class Kunkun : MonoBehaviour
{
    Animator _anim;

    private float timer;
    private float Randomtimer;
    public GameObject basketball;
    public GameObject Firepoint;
    public AudioClip _ji;
    private AudioSource _audiosource;
    void Start()
    {
        _anim = GetComponent<Animator>();
        timer = Time.time;
        // The first delay is 0.5–1 s; later delays are drawn from 0.2–0.5 s.
        Randomtimer = Random.Range(0.5f, 1f);
        gameObject.AddComponent<AudioSource>();
        _audiosource =  GetComponent<AudioSource>();
        

    }

    // Update is called once per frame
    void Update()
    {
        if(timer + Randomtimer < Time.time)
        {
            timer = Time.time;
            Randomtimer = Random.Range(0.2f, 0.5f);
            // The flag is only ever set to true in this class.
            _anim.SetBool("IsAttacking", true);


        }
    }

    public void AttackOnce() {
        basketball.transform.position = Firepoint.transform.position;
        Instantiate(basketball);
        _audiosource.PlayOneShot(_ji);
        
    }
}
