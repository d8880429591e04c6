/*
 * Turns a pointer drag over a background image into a direction vector in the x/z plane, clamped
 * to unit length, and moves the child knob image to match. Pointer down runs the same drag logic
 * so a tap registers at once, and pointer up resets both to zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
 

public class joystick : MonoBehaviour, IDragHandler, IPointerUpHandler,IPointerDownHandler
{
    private Image arka_resim;
    private Image joystick_resim;
    public Vector3 joy_pozisyon { set; get; }


    // Use this for initialization
    void Start()
    {
        arka_resim = GetComponent<Image>();
        joystick_resim = transform.GetChild(0).GetComponent<Image>();
        joy_pozisyon = Vector3.zero;
    }

    public virtual void OnDrag(PointerEventData ped)
    {
        Vector2 pos = Vector2.zero;

        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(arka_resim.rectTransform, ped.position, ped.pressEventCamera, out pos))
        {
            pos.x = (pos.x / arka_resim.rectTransform.sizeDelta.x);
            pos.y = (pos.y / arka_resim.rectTransform.sizeDelta.y);

            // With pivot 0 the normalised point runs 0..1 and *2-1 maps it to -1..1. With pivot 1
            // it runs -1..0 and *2+1 gives the same range. For example, 0.75 becomes 0.5.
            float x = (arka_resim.rectTransform.pivot.x == 1) ? pos.x * 2 + 1 : pos.x * 2 - 1;
            float z = (arka_resim.rectTransform.pivot.y == 1) ? pos.y * 2 + 1 : pos.y * 2 - 1;


            joy_pozisyon = new Vector3(x, 0, z);
            // Corners can reach a magnitude of about 1.41, so longer vectors are normalised to
            // stay within the unit circle.
            joy_pozisyon = (joy_pozisyon.magnitude > 1.0f) ? joy_pozisyon.normalized : joy_pozisyon;

            // The knob moves at most a third of the background size away from its anchor.
            joystick_resim.rectTransform.anchoredPosition =
                new Vector3(joy_pozisyon.x * (arka_resim.rectTransform.sizeDelta.x / 3),
                joy_pozisyon.z * (arka_resim.rectTransform.sizeDelta.y / 3));
        }
    }

    public virtual void OnPointerDown(PointerEventData ped)
    {
        OnDrag(ped);
    }

    public virtual void OnPointerUp(PointerEventData ped)
    {
        joy_pozisyon = Vector3.zero;
        joystick_resim.rectTransform.anchoredPosition = Vector3.zero;
    }
}
