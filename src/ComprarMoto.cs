/*
 * Buys, sells and selects one motorcycle, whose state string idGeral is stored in PlayerPrefs
 * under NomeMoto. Comprar and Vender change idGeral and the shared Dinheiro.Money balance. Update
 * switches between the Use and Buy buttons from idGeral and saves it each frame. UsarItem passes
 * iD to InstanciarMoto.MotoAtual, then loads the "Loading2" scene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;


public class ComprarMoto : MonoBehaviour
{
    public string NomeMoto;
    public string IdAberto;
    public string IdFechado;
    public string idGeral;

    public int Preço;
    public int iD;
    public GameObject Usar;
    public GameObject ComprarGm;
    public GameObject SemDinheiro;


    void Start()
    {
        idGeral = PlayerPrefs.GetString(NomeMoto);
    }

    public void Comprar()
    {
        if (Dinheiro.Money < Preço)
        {
            SemDinheiro.SetActive(true);
        }
        else
        {
            Dinheiro.Money = Dinheiro.Money - Preço;
            idGeral = IdAberto;
        }

        // This check runs after either branch, so a bike already set to IdAberto still logs when
        // the player lacks money.
        if (idGeral ==IdAberto)
        {
            Debug.Log(NomeMoto);
        }
    }

    public void Vender()
    {
        Dinheiro.Money = Dinheiro.Money + Preço;
        idGeral = IdFechado;
    }
    public void UsarItem()
    {
        InstanciarMoto.MotoAtual = iD;
        SceneManager.LoadScene("Loading2");
    }
    void Update()
    {
        if (idGeral == IdAberto)
        {
            Usar.SetActive(true);
            ComprarGm.SetActive(false);
        }
        else
        {
            Usar.SetActive(false);
            ComprarGm.SetActive(true);
        }

        // Saving every frame keeps PlayerPrefs in step with Comprar and Vender without a separate
        // save call.
        PlayerPrefs.SetString(NomeMoto, idGeral);
    }
}
