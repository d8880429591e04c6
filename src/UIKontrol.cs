/*
 * Turns press-and-hold on a UI element into a value between 0 and 1. Pointer events set a held
 * flag, and each frame Update raises or lowers guc depending on that flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIKontrol : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{


    public float guc;
    public bool BasiliTutma;
     

    public void OnPointerDown(PointerEventData eventData)
    {
        BasiliTutma = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        BasiliTutma = false;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (BasiliTutma)
        {
            // At 2 per second, guc goes from 0 to 1 in half a second, and the clamps below keep it
            // in range.
            guc += Time.deltaTime * 2f;
        }
        else
        {
            guc -= Time.deltaTime * 2f;
        }

        if (guc < 0)
        {
            guc = 0;
        }

        if (guc > 1)
        {
            guc = 1;
        }


    }
}
