/*
 * A shop item: hovering enlarges its product model, brightens its light and shows the publicidad
 * object, and releasing the mouse tries to buy it. A purchase is paid from energy first, or from
 * materials when energy falls short. It then has WorldController spawn a placement ghost of the
 * product, turns on placement mode and counts one more occupied lot.
 */
using UnityEngine;

public class BuyMe : MonoBehaviour
{
    public int spam;
    public GameObject publicidad;
    public GameObject product;
    public WorldController WC;
    public Light luz;
    public Vector3 velocity;
    public Vector3 mainpot;
    Color maincolor;

    public float ns, spd;

    public int cost;
    bool exit;

    // Use this for initialization
    void Start()
    {
        // The starting scale is the size the product shrinks back to after the pointer leaves.
        mainpot = product.transform.localScale;
        luz = GetComponentInChildren<Light>();
        maincolor = luz.color;
        WC = FindObjectOfType<WorldController>();
        luz.intensity = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (exit)
        {
            // Shrinking back uses a tenth of the grow smoothing time, so the model returns faster
            // than it grew.
            product.transform.localScale = Vector3.SmoothDamp(product.transform.localScale, mainpot, ref velocity, spd / 10);
        }
    }
    private void OnMouseOver()
    {
        // OnMouseOver runs on every frame while the item is hovered, so the model eases toward ns
        // times its base size.
        product.transform.localScale = Vector3.SmoothDamp(product.transform.localScale, mainpot * ns, ref velocity, spd);
        exit = false;
        luz.intensity = 10;
        publicidad.SetActive(true);
    }
    private void OnMouseExit()
    {
        exit = true;
        luz.intensity = 1;
        publicidad.SetActive(false);
    }
    private void OnMouseDown()
    {
        luz.color = Color.blue;
    }
    private void OnMouseUp()
    {
        luz.color = maincolor;
        // Cost is checked against each pool on its own, never against their sum: with cost 5,
        // energy 3 and materials 6, steel pays.
        if (WC.energy >= cost)
        {
            WC.energy -= cost;
            WC.Buying(product.gameObject,true);
            WC.buyermod = true;
            WC.ocupedvacantas++;
            // Only purchases paid with energy for an item tagged bueno raise goodhumanlevel.
            if (CompareTag("bueno"))
            {
                WC.goodhumanlevel++;
            }
        }
        else
        {
            if (WC.materials >= cost)
            {
                WC.materials -= cost;
                WC.Buying(product.gameObject,true);
                WC.buyermod = true;
                WC.ocupedvacantas++;
            }
            else
            {
                // When neither pool covers the cost, placement mode is switched off.
                WC.buyermod = false;
            }
            
        }
        
    }
}
