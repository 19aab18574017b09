/*
 * Main menu actions: start a new game, load, or quit. Both new game and load open the
 * juegodesdearriba scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{
    public bool juegoencurso;
    public GameObject advertencia;
    public bool nomeimporta;
    private void Nomeimportalapartida()
    {
        nomeimporta = true;
    }
    private void Juegonuevo()
    {
        // With a game in progress it only warns, until Nomeimportalapartida.
        if (juegoencurso)
        {
            advertencia.SetActive(true);
        }
        
        if (nomeimporta || !juegoencurso)
        {
            // Cleared so that the confirmation covers one load only.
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
