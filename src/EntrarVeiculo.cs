using UnityEngine;

/// <summary>
/// The player gets on and off the vehicle; entrou is true while riding.
/// </summary>
public class EntrarVeiculo : MonoBehaviour {
    public GameObject caxadepizza;
    public bool entrou;

    public void Entrar()
    {
        entrou = true;
    }

    public void Sair()
    {
        entrou = false;
    }
}
