/*
 * Reports whether a UI button is held: IsDown turns true on pointer down and false on pointer up.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PhoneInput2 : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{
    public bool IsDown;


    public void OnPointerUp(PointerEventData eventData)
    {
        IsDown = false;
    }

    void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
    {
        IsDown = true;
        

    }
}
