using UnityEngine;

public class Basketball : MonoBehaviour
{
    Rigidbody2D _rb;
    // Start is called before the first frame update
    void Start()
    {
        _rb=GetComponent<Rigidbody2D>();
        // The integer Random.Range excludes the max, so x speed is 5 to 24 and y speed is 5 to 19.
        _rb.velocity=new Vector2(Random.Range(5,25),Random.Range(5,20));
    }

    // Update is called once per frame
    void Update()
    {
    }
}
