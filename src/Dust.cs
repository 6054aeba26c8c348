using UnityEngine;

public class Dust : MonoBehaviour
{
    public Animator _camani;
    // Start is called before the first frame update
    void Start()
    {
        _camani = GameObject.Find("Main Camera").gameObject.GetComponent<Animator>();
        // The camera shakes while the dust lives. The flag is cleared just before the object is
        // destroyed at 0.4 seconds.
        _camani.SetBool("IsShake", true);
        Invoke("DestroyDust",0.4f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void DestroyDust()
    {
        _camani.SetBool("IsShake", false);
        Destroy(gameObject);
    }
}
