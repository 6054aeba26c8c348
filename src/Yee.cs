using UnityEngine;

public class Yee : MonoBehaviour
{
    public GroundMove _GroundSpeed;
    public GameObject _Ground;
    // Start is called before the first frame update
    void Start()
    {
        _Ground = GameObject.Find("GroundFolder");
        _GroundSpeed = _Ground.GetComponent<GroundMove>();
    }

    // Update is called once per frame
    void Update()
    {
        // Moves right at 10 units per second; past local x 11 it deactivates so YeePool can reuse
        // it.
        transform.Translate(10f * Time.deltaTime, 0f,0f);
        if(transform.localPosition.x > 11f)
        {
            gameObject.SetActive(false);
        }
    }
}
