/*
 * Tracks the stock of one consumable item, stored in PlayerPrefs under the key in Prefs.ID, and
 * shows it in a text field. Spending one unit raises the shared hunger or health value on
 * Nececidades. Start loads the count, and Update saves it and refreshes the label every frame
 * before capping it at 20.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class InventarioItem : MonoBehaviour
{
    public string Item;

    public int Quantidade;

    public Text Txt;

    public GameObject Loading;

    public GameObject Aviso;

    public PPrefs Prefs;


    [System.Serializable]
    public class PPrefs
    {
        public string ID;
    }

    void Update()
    {
      
            PlayerPrefs.SetInt(Prefs.ID, Quantidade);
      
        Txt.text = Quantidade.ToString();

        // The cap runs after the save and label update. A purchase that pushes the count to 23 is
        // therefore shown and stored as 23 for one frame before it becomes 20.
        if(Quantidade > 20)
        {
            Quantidade = 20;
        }
    }
    void Start()
    {
        Quantidade = PlayerPrefs.GetInt(Prefs.ID);
        
    }


    public void FuncaoComer(float val)
    {

        // With zero stock the need is not raised. The loading panel shows for 0.5 s, then the
        // warning for 0.8 s.
        if (Quantidade >= 1)
        {
            Nececidades.FomeAtual = Nececidades.FomeAtual + val;
            MenosUm();

            StartCoroutine(load());
        }
        else
        {
            SemItemNoEstoque();
            StartCoroutine(loadErro());
        }
    }
    public void FuncaoComprar(int val)
    {
        Quantidade = Quantidade + val;
    }
    public void FuncaoVida(float val)
    {

        if (Quantidade >= 1)
        {
            Nececidades.VidaAtual = Nececidades.VidaAtual + val;
            MenosUm();
            StartCoroutine(load());
        }
        else
        {
            SemItemNoEstoque();
            StartCoroutine(loadErro());
        }
    }


    private IEnumerator load()
    {
        Loading.SetActive(true);
        yield return new WaitForSeconds(.5f);
        Loading.SetActive(false);
    }
    private IEnumerator loadErro()
    {
        Loading.SetActive(true);
        yield return new WaitForSeconds(.5f);
        Loading.SetActive(false);
        Aviso.SetActive(true);
        yield return new WaitForSeconds(0.8f);
        Aviso.SetActive(false);
    }

    private void SemItemNoEstoque()
    {
        Debug.Log("NenhumEncontrado");
    }

    private void MenosUm()
    {
        Quantidade = Quantidade - 1;
    }




}
