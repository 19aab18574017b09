/*
 * Holds the shared economy and environment: energy, steel, mineral, untapped ore, world health,
 * sun and wind, all read and written directly by the buildings. Each frame it checks the ending
 * conditions, refreshes the labels and bars, snaps the ghost building to the hovered lot, turns
 * the sun and steers wind toward a random target. Buying links shop and lots: called with true it
 * spawns a ghost of the matching prefab, and the lot later calls it with false to leave the ghost
 * in place. End maps an ending code to a scene load.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WorldController : MonoBehaviour
{
    /// <summary>
    /// Shop product objects; a product's index in this list selects the prefab at the same index in
    /// wmfpprefabs.
    /// </summary>
    public List<GameObject> wmfp;
    public List<GameObject> wmfpprefabs;
    public MenuBuyer MB;
    public Text energyTXT;
    public Text materialTXT;
    public Canvas maincanvas;
    public GameObject sunbar;
    public GameObject windbar;
    public GameObject sunobj;
    public GameObject ghostobj;
    public GameObject vacantobj;
    public GameObject TXTUPDATE;
    public GameObject worldbar;
    /// <summary>
    /// The lot count is taken once at start, so lots created later are not counted.
    /// </summary>
    int vacants;
    public int ocupedvacantas;

    public int goodhumanlevel;
    public float r;
    public float sunenergy;
    public float spdday = .5f;
    public float max_spddaynormal;
    public float spddaynormal;
    public int max = 100;
    public float maxenergy = 100;
    /// <summary>
    /// Placement mode, set by a purchase and cleared when a lot takes the ghost; lots are visible
    /// only while it is on.
    /// </summary>
    public bool buyermod;
    public float wind;

    public int min;
    public float spd;
    float mitime;
    public float mt;
    public float tta = 5;
    public int energy;
    public int materials;
    public float mineral;
    public float saludmundo = 100;
    public float normalsixexWo;
    public float normalsixexW;
    public float normalsixexS;
    public float inexplotado = 10000;



    // Use this for initialization
    void Start()
    {
        MB = FindObjectOfType<MenuBuyer>();
        spddaynormal = spdday;
        vacants = FindObjectsOfType<Vacant>().Length;
        // All three bar base lengths start from this object's own x scale.
        normalsixexWo = transform.localScale.x;
        normalsixexW = transform.localScale.x;
        normalsixexS = transform.localScale.x;
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // Ending 3 fires only once occupied lots exceed the lot total and good purchases don't
        // cover every lot: with 10 lots, 11 occupied and goodhumanlevel 4, 10 - 4 = 6 > 0, so it
        // triggers.
        if (vacants <ocupedvacantas && vacants-goodhumanlevel > 0)
        {
            End(3);
        }
        // World health below 5 gives ending 0.
        if (saludmundo < 5)
        {
            End(0);
        }
        Helth();
        energyTXT.text = "Energy : " + energy;
        materialTXT.text = "Steel : " + materials;

        



        if (vacantobj!=null)
        {
            // The hovered lot's marker is hidden on every frame while the ghost sits on it.
            vacantobj.GetComponent<Vacant>().activo = false;
            if (ghostobj != null)
            {
                ghostobj.transform.position = vacantobj.transform.position;
            }
                
        }
        
        // The sun turns spdday degrees per frame, so the day length follows the frame rate.
        sunobj.transform.Rotate(new Vector3(spdday, 0, 0));

        // From 0 to 90 sunenergy climbs from 0 to maxenergy, and from 90 to 180 it falls back to
        // 0; with maxenergy 100, r 45 or r 135 gives 50.
        r = sunobj.transform.localEulerAngles.x;
        if (r >= 0 && r < 90)
        {
            spdday = spddaynormal;
            sunenergy = ((r * maxenergy) / 90);



        }
        else if (r >= 90 && r < 180)
        {
            spdday = spddaynormal;
            sunenergy = (((180 - r) * maxenergy) / 90f);

        }
        else
        {
            // Any other angle counts as night: no sun energy, and the sun turns ten times faster
            // so the night passes quickly.
            sunenergy = 0;
            spdday = spddaynormal * 10;
        }

        mitime += Time.deltaTime;

        // wind steps by spd each frame toward the current target mt.
        wind += spd;
        // Every tta seconds a new target is drawn, whether or not wind has reached the old one.
        if (mitime > tta)
        {
            // Both bounds are ints, so Random.Range excludes max and mt is a whole number from min
            // to max - 1.
            mt = Random.Range(min, max);
            spd = Speed(mt);
            mitime = 0;
        }
        // max / 100 is integer division: with max 100 the tolerance is 1, so wind within 1 of mt
        // counts as arrived and a new target is drawn at once.
        if (wind > mt - max / 100 && wind < mt + max / 100)
        {
            mt = Random.Range(min, max);
            spd = Speed(mt);
            mitime = 0;
        }
        // The clamp keeps wind inside min to max even when the step overshoots.
        wind = Mathf.Clamp(wind, min, max);

    }
    /// <summary>
    /// Returns the per-frame step that would close the gap to mt in tta * 30 frames, and also
    /// stores it in spd. It works from the field mt rather than from moveto: wind 20, mt 80 and tta
    /// 5 give 60 / 150 = 0.4.
    /// </summary>
    float Speed(float moveto)
    {
        return spd = (mt - wind) / (tta * 30);
    }
    void Helth()
    {
        
        
        // Each bar's length is its value as a fraction of 100, times the base length captured at
        // start.
        worldbar.transform.localScale = new Vector3((saludmundo / 100) * normalsixexWo, 1.3f, 1.3f);
        sunbar.transform.localScale = new Vector3((sunenergy / 100)*normalsixexS, 1.1f, 1.1f);
        windbar.transform.localScale = new Vector3((wind / 100)*normalsixexW, 1.1f, 1.1f);
    }

    /// <summary>
    /// Finds the index of go in wmfp, falling back to 0 when go is absent; when go appears more
    /// than once, the last match wins.
    /// </summary>
    public void Buying(GameObject go,bool buying)
    {
        int aux = 0;
        for (int i = 0; i < wmfp.Count; i++)
        {
            if (wmfp[i] == go)
            {
                aux = i;
            }
        }

        

        if (buying)
        {
            // Flipping MB.a opens or closes the shop menu along with the purchase.
            MB.a = MB.a * -1;
            ghostobj = Instantiate(wmfpprefabs[aux]);

        }
        else
        {
            if (ghostobj!=null)
            {
                ghostobj.transform.position = go.transform.position;
            }
            // Dropping the reference leaves the ghost in the scene as a placed building, and no
            // later frame moves it.
            ghostobj = null;
        }
    }

    /// <summary>
    /// Adds change to energy and shows a floating label under the main canvas that is destroyed
    /// after two seconds. Gains and zero show green with a plus sign, and losses show red with
    /// their own minus sign.
    /// </summary>
    public void ChangeEnergy(int change)
    {
        

        energy += change;


        GameObject go = Instantiate(TXTUPDATE, maincanvas.transform);
        Destroy(go, 2);
        if (change >= 0)
        {
            go.GetComponent<Text>().text = "+ " + change;
            go.GetComponent<Text>().color = Color.green;
        }
        else
        {
            go.GetComponent<Text>().text =  " " + change;
            go.GetComponent<Text>().color = Color.red;
        }



    }
    /// <summary>
    /// Works like ChangeEnergy for steel, and also fires the label's Material animation trigger.
    /// </summary>
    public void Changematerials(int change)
    {
        materials += change;
        GameObject go = Instantiate(TXTUPDATE, maincanvas.transform);
        Destroy(go, 2);
        go.GetComponent<Animator>().SetTrigger("Material");
        if (change >= 0)
        {
            go.GetComponent<Text>().text = "+ " + change;
            go.GetComponent<Text>().color = Color.green;
        }
        else
        {
            go.GetComponent<Text>().text =" " + change;
            go.GetComponent<Text>().color = Color.red;
        }


    }
    /// <summary>
    /// Code 0 is the health ending, 1 and 2 are the tower endings, and 3 is the full-lots ending;
    /// any other code does nothing.
    /// </summary>
    public void End(int dead)
    {
        if (dead == 0)
        {
            SceneManager.LoadScene("malo");
        }
        if (dead == 1)
        {
            SceneManager.LoadScene("navecita");
        }
        if (dead == 2)
        {
            SceneManager.LoadScene("Bunker");
        }
        if (dead == 3)
        {
            SceneManager.LoadScene("bueno");
        }


    }
}
