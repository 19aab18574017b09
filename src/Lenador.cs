/*
 * Moves a woodcutter through Coingenerator's coins by index. It fells each full-size tree it
 * reaches by shrinking it to 0.5, so Arbolitous regrows it. Once woodinpocket reaches backpack, it
 * carries the wood back to mainbase. Each trip home adds backpack times 10 to Gamecontroller.wood.
 */
using UnityEngine;

public class Lenador : MonoBehaviour
{
    public Gamecontroller gamecontroller;
    public GameObject mainbase;
    public Coingenerator coingenerator;
    public GameObject woodbar;
    public GameObject woodbackpack;

    public Vector3[] positiontrees;
    public int spd = 5;
    public int woodinpocket;
    public int backpack = 1;

    public int treetokill;
    public int treetorespawn;
    public int numberoftrees = 100;
    public int anydeadtree;
    float mitime;
    public GameObject nearesttree;
    public int tiempodeesperanza = 10;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (woodinpocket > 0)
        {
            // Integer division: with backpack 3, one log gives 5/3 = 1 and a full pocket gives 5.
            float barwidth = 5 * woodinpocket / backpack;
            woodbar.transform.localScale = new Vector3(barwidth, 1.5f, 1);
        }
        else
        {
            woodbar.transform.localScale = Vector3.zero;
        }
        woodbackpack.transform.position = this.transform.position + new Vector3(0, 7, 0);
        // The index wraps after the 100 coins. On the wrapping frame, nearesttree keeps the
        // previous tree.
        if (treetokill > 99)
        {
            treetokill = 0;
        }
        else
        {
            nearesttree = coingenerator.coins[treetokill];
        }
        if (woodinpocket < backpack)
        {
            // Only a tree at exactly the full scale of 2 counts. Smaller ones are still regrowing,
            // so the index moves past them.
            if(nearesttree.transform.localScale == new Vector3(2f,2f,2f))
            {
                if (nearesttree != null)
                {
                    transform.LookAt(nearesttree.transform.position);
                    transform.position = Vector3.MoveTowards(transform.position, nearesttree.transform.position, Time.deltaTime * spd);
                    // MoveTowards returns the target once it is within one step, so arrival shows
                    // up as position equality.
                    if (transform.position == nearesttree.transform.position)
                    {
                        anydeadtree++;
                        woodinpocket++;
                        nearesttree.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                        // The shared tree count, which Arbolitous raises again on regrowth.
                        gamecontroller.numberoftrees--;
                        treetokill++;
                    }
                }
            } 
            else
            {
                treetokill++;
            }
        }
        else
        {
            
                transform.LookAt(mainbase.transform.position);
                transform.position = Vector3.MoveTowards(transform.position, mainbase.transform.position, Time.deltaTime * spd);
                if (transform.position == mainbase.transform.position)
                {
                    // Emptying the pocket makes the tree branch run next frame, so each arrival
                    // deposits once.
                    woodinpocket = 0;
                    gamecontroller.wood += (backpack) * 10;
                }
        }
    }
    }
