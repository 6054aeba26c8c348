/*
 * Plays the boss death animation when the linked health drops below 1. Public methods toggle the
 * attack hitbox and play the roar. Dead shows the body and the _ui objects, and slows time to a
 * tenth after 2.5 seconds.
 */
using UnityEngine;

public class WitherStormaNIM : MonoBehaviour
{
    public GameObject hitbox;
    public GameObject Body;
    private AudioSource _audiosource;
    public AudioClip death;
    private Animator anim;
    bool Playonce = true;
    public WitherStormHealth Whp;
    public GameObject[] _ui;
    void Start()
    {
      
        gameObject.AddComponent<AudioSource>();
        _audiosource = gameObject.GetComponent<AudioSource>();
        anim = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // IsDeath is true for one frame only. On the next Update Playonce is false, so the else
        // branch clears it again.
        if(Whp.Health < 1 && Playonce)
        {
            anim.SetBool("IsDeath", true);
            Playonce = false;
        }
        else
        {
            anim.SetBool("IsDeath", false);
            
        }
    }

    


    public void CanAttack()
    {
        hitbox.SetActive(true);
    }

    public void CannotAttack()
    {
        hitbox.SetActive(false);
    }

    public void Dead()
    {
        Invoke("TimeSlow",2.5F);
        Body.SetActive(true);
        for (int i = 0; i < _ui.Length; i++)
        {
            _ui[i].SetActive(true);
        }
    }

    public void Roar()
    {
        _audiosource.PlayOneShot(death);
    }

    void TimeSlow()
    {
        Time.timeScale = 0.1f;
    }
}
