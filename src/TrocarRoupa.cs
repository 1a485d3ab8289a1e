/*
 * Changing room for the player's outfit. Passar and Voltar step RoupaAtual. Each frame, Update
 * saves RoupaAtual to PlayerPrefs under ModeloRoupa, applies Roupas[RoupaAtual] to the body
 * material, and disables the next or previous button at Maximo or 0. Entering and leaving swap
 * cameras, canvases and animator controllers and move the player, and leaving costs 15.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrocarRoupa : MonoBehaviour {
    public Texture[] Roupas;
    public string ModeloRoupa;
    public GameObject Passarb;
    public GameObject Voltarb;
    public int RoupaAtual;
    public int Maximo;
    /// <summary>
    /// This is a shared Material asset, so the texture change shows on every renderer that uses it.
    /// </summary>
    public Material RoupaCorpoMat ;
    public RuntimeAnimatorController Roupa;
    public RuntimeAnimatorController Normal;
    public GameObject CameraPlayer;
    public GameObject CameraRoupa;
    public GameObject Player;
    public GameObject CanvasRoupa;
    public GameObject CanvasPlayer;
    public GameObject direction;
    public GameObject tigger;

	void Update ()
    {
        PlayerPrefs.SetInt(ModeloRoupa, RoupaAtual);
        // Only the buttons bound the index, so Maximo must be at most Roupas.Length - 1; with 4
        // textures and Maximo 3, the next button locks on the last texture.
        RoupaCorpoMat.mainTexture = Roupas[RoupaAtual];

        if (RoupaAtual >= Maximo)
        {
            Passarb.GetComponent<Button>().interactable = false;
        }
        else
        {
            Passarb.GetComponent<Button>().interactable = true;
        }

        if (RoupaAtual <= 0)
        {
            Voltarb.GetComponent<Button>().interactable = false;
        }
        else
        {
            Voltarb.GetComponent<Button>().interactable = true;
        }

    }

    public void EntrarVestiario()
    {
        CameraPlayer.SetActive(false);
        CameraRoupa.SetActive(true);
        Player.GetComponent<Animator>().runtimeAnimatorController = Roupa;
        CanvasRoupa.SetActive(true);
        CanvasPlayer.GetComponent<CanvasGroup>().alpha = 0;
        Player.transform.position = direction.transform.position;
        Player.transform.rotation = direction.transform.rotation;
    }

    public void SairVestiario()
    {
        Player.GetComponent<Animator>().runtimeAnimatorController = Normal;
        CameraPlayer.SetActive(true);
        CameraRoupa.SetActive(false);
        CanvasRoupa.SetActive(false);
        CanvasPlayer.GetComponent<CanvasGroup>().alpha = 1;
        Dinheiro.Money = Dinheiro.Money - 15;
        // Only position is restored; rotation stays as it was set from direction on entry.
        Player.transform.position = tigger.transform.position;
    }

    public void Passar()
    {
        RoupaAtual++;
    }

    void Start()
    {
        // GetInt returns 0 for a missing key, so the first run starts on the first texture.
        RoupaAtual = PlayerPrefs.GetInt(ModeloRoupa);
    }

    public void Voltar ()
    {
        RoupaAtual--;
    }
}
