using UnityEngine;

/// <summary>
/// Plain flag holder; no script sets these flags.
/// </summary>
public class InputSystem : MonoBehaviour
{
    public bool isJump;
    public bool isDash;
    public bool isRight;
    public bool isLeft;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
