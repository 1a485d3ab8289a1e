/*
 * Switches the workshop menu among the Inicio, Pintura and Retrovisores panels; each Entrar method
 * activates its own panel and deactivates the other two, so exactly one shows after any call.
 */
using UnityEngine;

public class Oficina : MonoBehaviour {
    public GameObject Inicio;
    public GameObject Pintura;
    public GameObject Retrovisores;
	
    public void EntrarRetrovisores()
    {
        Inicio.SetActive(false);
        Pintura.SetActive(false);
        Retrovisores.SetActive(true);
    }

    public void EntrarPintura()
    {
        Inicio.SetActive(false);
        Pintura.SetActive(true);
        Retrovisores.SetActive(false);
    }

    public void EntrarInicio()
    {
        Inicio.SetActive(true);
        Pintura.SetActive(false);
        Retrovisores.SetActive(false);
    }
}
