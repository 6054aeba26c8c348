using UnityEngine;

public class Boom : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Destroys the object four seconds after it spawns.
        Invoke("Self", 4f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void Self()
    {
        Destroy(this.gameObject);
    }
}
