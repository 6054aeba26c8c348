using UnityEngine;

public class CactusMove : MonoBehaviour
{
    public GroundMove _GroundSpeed;
    public GameObject _Ground;
    // Start is called before the first frame update
    void Start()
    {
        _Ground = GameObject.Find("GroundFolder");
        _GroundSpeed= _Ground.GetComponent<GroundMove>();
    }

    // Update is called once per frame
    void Update()
    {
        // Uses the ground's speed so obstacles stay locked to the scrolling floor.
        transform.Translate((-_GroundSpeed.GroundMoveSpeed)* Time.deltaTime,0f,0f);
        // Removed once past x -15.
        if(transform.position.x<-15f)
        {
            Destroy(this.gameObject);
        }
    }
}
