using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Main-menu buttons. The handlers are private, so buttons must reach them by name.
/// </summary>
public class Menu : MonoBehaviour
{
    public bool juegoencurso;
    public GameObject advertencia;
    public bool nomeimporta = true;
    private void Nomeimportalapartida()
    {
        nomeimporta = true;
    }
    private void Juegonuevo()
    {
        // Shows the warning but still loads when nomeimporta is true, which is the default.
        if (juegoencurso)
        {
            advertencia.SetActive(true);
        }
        
        if (nomeimporta)
        {
            nomeimporta = false;
            SceneManager.LoadScene("juegodesdearriba");
        }
    }
    private void Cargar()
    {
        SceneManager.LoadScene("juegodesdearriba");
    }
    private void Salir()
    {
        Application.Quit();
    }
}
