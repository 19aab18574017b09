using UnityEngine;

public class NEWWOODCAR : MonoBehaviour
{
    public Lumberjack lumberjack;
    public Fundidora furnance;
    public Gamecontroller gamecontroller;
    public Animator caritoanim;
    public int cargamento;
    // Start is called before the first frame update
    void Start()
    {
        caritoanim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Moves cargamento wood, then reloads it with everything left, so each call ships the previous
    /// remainder. Called by an animation event.
    /// </summary>
    public void Addwoodtofurnance()
    {   
        gamecontroller.wood += cargamento;
        lumberjack.wood -= cargamento;
        cargamento = lumberjack.wood;
    }
}
