using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class JoyStick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool Pressed;
    Vector2 mainpot;
    public float dir;
    [HideInInspector]
    public float lm;
    [HideInInspector]
    public float xp;
    [HideInInspector]
    public float yp;
    public float radio = 10;
    public float spd;

    // Start is called before the first frame update
    void Start()
    {
        mainpot = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (Pressed)
        {
            float sn = 0;
            float ar = 0;
            // Offsets are taken from the stick's rest position in screen pixels, so the knob must
            // live on a screen-space canvas.
            float px = Input.mousePosition.x - mainpot.x;
            float py = Input.mousePosition.y - mainpot.y;
            lm = Mathf.Sqrt(px * px + py * py);
            if (px >= 0 && py >= 0)
            {
                sn = 1;
                ar = 0;
            }
            if (px < 0 && py >= 0)
            {
                sn = -1;
                ar = 180;
            }
            if (px < 0 && py < 0)
            {
                sn = -1;
                ar = 180;
            }
            if (px >= 0 && py < 0)
            {
                sn = 1;
                ar = 360;
            }
            // Asin alone only covers -90..90 degrees, so the sign flip and offset map each
            // quadrant onto 0..360. Example: px=-3, py=4 gives asin(0.8)=53.13, times -1 plus 180
            // = 126.87. The axes go with the quadrant that follows them anticlockwise.
            dir = Mathf.Asin(py / lm) * sn * Mathf.Rad2Deg + ar; 
            xp = Mathf.Cos(dir * Mathf.Deg2Rad);
            yp = Mathf.Sin(dir * Mathf.Deg2Rad);
            // The knob is first placed on the rim at radius radio along dir.
            Vector2 nuvpot = new Vector2(xp, yp) * radio + mainpot;
            transform.position = nuvpot;
            // Beyond radio the knob stays on the rim and speed saturates at 1; inside it, speed is
            // the fraction of radio (5 of 10 pixels gives 0.5) and the knob follows the pointer
            // exactly.
            if (lm > radio)
            {
                spd = 1;
            }
            else
            {
                spd = lm / radio;
                transform.position = Input.mousePosition;
            }

        }
        else
        {
            // Releasing snaps the knob back; dir and spd keep their last values.
            transform.position = mainpot;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        Pressed = true;
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        Pressed = false;
    }
}
