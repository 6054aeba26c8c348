using UnityEngine;

public class SelfDestroy1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Destroys the object 15 seconds after it spawns.
        Invoke("Des", 15f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void Des()
    {
        Destroy(gameObject);
    }
}
