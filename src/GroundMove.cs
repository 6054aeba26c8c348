/*
 * Scrolls a ground piece leftward at a speed that rises slowly each frame, and wraps it back to
 * the right.
 */
using UnityEngine;

public class GroundMove : MonoBehaviour {
    public float GroundMoveSpeed = 15f;
    Transform _trans;

    void Start()
    {
        _trans = GetComponent<Transform>();
    }

    void Update()
    {

        GroundMoveSpeed += 0.01f * Time.deltaTime;
        transform.Translate(-GroundMoveSpeed * Time.deltaTime, 0f, 0f);
        // Once the piece is left of x -13.7, it jumps to x 38 and keeps its y and z.
        if (transform.position.x < -13.7f) {
            transform.position = new Vector3(38f, transform.position.y,
               transform.position.z);
        }
    }
}
