/*
 * Drives the boss from the score in _UI.point. It toggles the IsReady animation in score bands,
 * and spawns a random attack prefab at most every three seconds inside attack windows. It also
 * pulses the IsRax animation at fixed score thresholds. Late-phase attacks stop once boss health
 * is zero or below, and both attack phases share one timer.
 */
using UnityEngine;
public class BossAction : MonoBehaviour
{
    public UII _UI;
    public Animator animator;
    public GameObject[] Attack;
    float timer;
    float raxTimer;
    public Animator _rax;
    public WitherStormHealth healthe;
    // Start is called before the first frame update
    void Start()
    {
        timer =Time.time;
        raxTimer = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        // IsReady is true between 850 and 1700, false between 1700 and 2300 and true above 2800;
        // between bands it keeps its last value.
        if(_UI.point>850f&&_UI.point<1700f)
        {
            animator.SetBool("IsReady", true);
        }
        if (_UI.point > 1700f&& _UI.point<2300f)
        {
            animator.SetBool("IsReady", false);
        }
        if ((_UI.point>950f&&_UI.point<1200f)|| (_UI.point > 1400f && _UI.point < 1750f))
        {
            if (timer + 3f < Time.time)
            {
                timer = Time.time;
                RandomAttack();
            }
         }

        if(_UI.point>2800f)
        {
            animator.SetBool("IsReady", true);
        }
        if ( healthe.Health>0f&&_UI.point >2900f)
        {
            if (timer + 3f < Time.time)
            {
                timer = Time.time;
                RandomAttack();
            }
        }
        RaxSet(970);
        RaxSet(1200);
        RaxSet(1500);
        RaxSet(2900);
        RaxSet(3200);
        RaxSet(3500);
        RaxSet(3800);
        RaxSet(4100);


    }
    void RandomAttack()
    {
        // Integer Random.Range excludes the upper bound, so only Attack entries 0 to 2 are ever
        // chosen.
        Instantiate(Attack[Random.Range(0, 3)]);

    }
    void SetAnim()
    {
        _rax.SetBool("IsRax", false);
    }
    void RaxSet(int a)
    {
        // Triggers only while the score is within one point above a threshold. raxTimer blocks a
        // retrigger within one second.
        if (_UI.point > a && _UI.point < a + 1f && raxTimer + 1f < Time.time)
        {
            raxTimer = Time.time;
            _rax.SetBool("IsRax", true);
            Invoke("SetAnim", 1f);
        }
    }
    
   
}
