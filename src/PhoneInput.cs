/*
 * Turns the joystick direction and the shift button into the jump, left, right and shift flags
 * that PlayerController reads.
 */
using UnityEngine;

public class PhoneInput : MonoBehaviour
{
    public bool isjunp;
    public bool isLeft;
    public bool isRight;
    public bool isShift;
    public PhoneInput2 up;
    public PhoneInput2 right;
    public PhoneInput2 left;
    public PhoneInput2 shift;
    public Handler handle;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Jump holds only while the joystick points more than 0.5 upward.
        if(handle.InputImport.y > 0.5f)
        {
            isjunp = true;
        }
        else
        {
            isjunp = false;
        }
        isShift = shift.IsDown;

        if(handle.InputImport.x > 0.1f)
        {
            isRight = true;
            isLeft = false;
        }
        if (handle.InputImport.x < -0.1f)
        {
            isRight = false;
            isLeft = true;
        }
        // Strictly inside ±0.1, both flags are cleared. At exactly ±0.1 none of the three checks
        // match, so the flags keep last frame's values.
        if(handle.InputImport.x <0.1f && handle.InputImport.x > -0.1f)
        {
            isRight = false;
            isLeft = false;
        }
        Debug.Log(handle.InputImport);
    }
}
