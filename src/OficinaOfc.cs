/*
 * Runs workshop purchases for three bike colour slots and the mirrors. Opening a slot snapshots
 * its current code and enables its buy button, the Mudar methods shift the previewed code and mark
 * it unpaid, the Comprar methods charge a fixed price when the code differs from the snapshot, and
 * the Voltar methods undo unpaid previews. Colour codes live on the Cor components of Cor1 to
 * Cor3, the mirror choice lives in static Retrovisores.NoMomento, and money lives in static
 * Dinheiro.Money.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class OficinaOfc : MonoBehaviour {
    /// <summary>
    /// Start replaces this with the object tagged Bike; Renace relies on that object carrying a
    /// BikeControl.
    /// </summary>
    public GameObject Moto;

    public GameObject Cor1;
    public GameObject Cor2;
    public GameObject Cor3;

    public GameObject CompraSucesso;

    public Button ComprarCor1;
    public Button ComprarCordois;
    public Button ComprarCortres;
    public Button ComprarRetro;

    public GameObject JaPossui;

    public bool PagouCor1;
    /// <summary>
    /// These private snapshots start at 0, so a Comprar call made before its opener compares
    /// against 0.
    /// </summary>
    int Color1;
    public bool PagouCor2;
    int Color2;
    public bool PagouCor3;
    int Color3;
    public bool PagouRe;
    int retro;

    /// <summary>
    /// Forwards to BikeControl.Renasceeer on the bike found in Start.
    /// </summary>
    public void Renace()
    {
        Moto.GetComponent<BikeControl>().Renasceeer();
    }

	// Use this for initialization
	void Start () {
         // GameObject.Find only returns active objects, so Cor1, Cor2 and Cor3 must be active when
         // Start runs.
         Moto = GameObject.FindWithTag("Bike");

        Cor1 = GameObject.Find("Cor1");
        Cor2 = GameObject.Find("Cor2");
        Cor3 = GameObject.Find("Cor3");

    }

    /// <summary>
    /// Snapshot taken on entry and moved to each bought code; VoltarPrimaria reverts to it, and
    /// ComprarCor detects a change by comparing against it.
    /// </summary>
    public void CorPrimaria()
    {
        Color1 = Cor1.GetComponent<Cor>().CorCodigo;
        // Re-enables the buy button, which a successful purchase disables.
        ComprarCor1.enabled = true;
    }

    public void CorSec()
    {
        Color2 = Cor2.GetComponent<Cor>().CorCodigo;
        ComprarCordois.enabled = true;
    }

    public void Corter()
    {
        Color3 = Cor3.GetComponent<Cor>().CorCodigo;
        ComprarCortres.enabled = true;
    }

    public void retrovi()
    {
        // Mirrors keep their choice in a static field rather than on a Cor component.
        retro = Retrovisores.NoMomento;
        ComprarRetro.enabled = true;
    }
	
    /// <summary>
    /// An unpaid preview rolls back to the snapshot. A paid one keeps its code and clears the flag,
    /// so the next visit starts unpaid; a change after paying makes it unpaid again.
    /// </summary>
    public void VoltarPrimaria()
    {
        if(PagouCor1 == false)
        {
            Cor1.GetComponent<Cor>().CorCodigo = Color1;
        }
        else
        {
            PagouCor1 = false;
        }

    }

    public void VoltarSecundaria()
    {
        if (PagouCor2 == false)
        {
            Cor2.GetComponent<Cor>().CorCodigo = Color2;
        }
        else
        {
            PagouCor2 = false;
        }
    }

    public void VoltarTer()
    {
        if (PagouCor3 == false)
        {
            Cor3.GetComponent<Cor>().CorCodigo = Color3;
        }
        else
        {
            PagouCor3 = false;
        }
    }

    public void voltarre()
    {
        if (PagouRe == false)
        {
            Retrovisores.NoMomento = retro;
        }
        else
        {
            PagouRe = false;
        }
    }
    

    /// <summary>
    /// Price 450. Example: Money 500, Color1 3 and current code 5 give a success popup, Money 50,
    /// Color1 5 and a disabled button; an unchanged code only shows the already-owned popup.
    /// </summary>
    public void ComprarCor()
    {
        if (Dinheiro.Money >= 450)
        {
            if (Color1 != Cor1.GetComponent<Cor>().CorCodigo)
            {
                // Coroutines are started by method name, so renaming CompraSucess or japossu
                // breaks these calls.
                StartCoroutine("CompraSucess");
                ComprarCor1.enabled = false;
                Dinheiro.Money = Dinheiro.Money - 450;
                PagouCor1 = true;
                // Moving the snapshot makes an immediate second click report the item as owned
                // instead of charging again.
                Color1 = Cor1.GetComponent<Cor>().CorCodigo;

            }
            else
            {
                StartCoroutine("japossu");
            }
            
        }

        else
        {
            // With too little money the preview stays unpaid, so VoltarPrimaria will roll it back.
            PagouCor1 = false;
        }

    }

    public void ComprarCor2()
    {
        // Same flow as ComprarCor, at price 250.
        if (Dinheiro.Money >= 250)
        {
            if (Color2 != Cor2.GetComponent<Cor>().CorCodigo)
            {
                StartCoroutine("CompraSucess");
                ComprarCordois.enabled = false;
                Dinheiro.Money = Dinheiro.Money - 250;
                PagouCor2 = true;
                Color2 = Cor2.GetComponent<Cor>().CorCodigo;
            }
            else
            {
                StartCoroutine("japossu");
            }
        }

        else
        {
            PagouCor2 = false;
        }
    }

    public void ComprarCor3()
    {
        // Same flow, at price 150.
        if (Dinheiro.Money >= 150)
        {
            if (Color3 != Cor3.GetComponent<Cor>().CorCodigo)
            {
                StartCoroutine("CompraSucess");
                ComprarCortres.enabled = false;
                Dinheiro.Money = Dinheiro.Money - 150;
                PagouCor3 = true;
                Color3 = Cor3.GetComponent<Cor>().CorCodigo;
            }

            else
            {
                StartCoroutine("japossu");
            }
        }

        else
        {
            PagouCor3 = false;
        }
    }

    public void Comprarre()
    {
        // Same flow for the mirrors at price 50, compared against the static choice.
        if (Dinheiro.Money >= 50)
        {
            if (retro != Retrovisores.NoMomento)
            {
                StartCoroutine("CompraSucess");
                ComprarRetro.enabled = false;
                Dinheiro.Money = Dinheiro.Money - 50;
                PagouRe = true;
                retro = Retrovisores.NoMomento;
            }

            else
            {
                StartCoroutine("japossu");
            }
        }

        else
        {
            PagouRe = false;
        }
    }

    /// <summary>
    /// Valor is an offset: code 4 with Valor -1 becomes 3; no range is enforced here.
    /// </summary>
    public void MudarCorPrimaria(int Valor)
    {
        Cor1.GetComponent<Cor>().CorCodigo = Cor1.GetComponent<Cor>().CorCodigo + Valor;
        PagouCor1 = false;
    }

    public void MudarCorSecundaria(int Valor)
    {
        Cor2.GetComponent<Cor>().CorCodigo = Cor2.GetComponent<Cor>().CorCodigo + Valor;
        PagouCor2 = false;
    }

    public void MudarTerciaria(int valor)
    {
        Cor3.GetComponent<Cor>().CorCodigo = Cor3.GetComponent<Cor>().CorCodigo + valor;
        PagouCor3 = false;
    }

    public void Mudarre(int valor)
    {
        Retrovisores.NoMomento = Retrovisores.NoMomento + valor;
        PagouRe = false;
    }
    IEnumerator CompraSucess()
    {
        // Shown for 2 seconds; overlapping runs each hide the popup after their own wait, so an
        // earlier run can cut a later one short.
        CompraSucesso.SetActive(true);
        yield return new WaitForSeconds(2f);
        CompraSucesso.SetActive(false);
    }

    IEnumerator japossu()
    {
        // The same two-second popup, shown for a purchase with no change from the snapshot.
        JaPossui.SetActive(true);
        yield return new WaitForSeconds(2f);
        JaPossui.SetActive(false);
    }
}
