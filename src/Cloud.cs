using UnityEngine;

public class Cloud : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Speed is picked anew each frame from the -3 to -5 range, so it varies frame to frame.
        transform.Translate(Random.Range(-3,-5)*Time.deltaTime,0f , 0f); 
        if(transform.position.x<-13f)
        {
            Destroy(this.gameObject );
        }
    }
}
