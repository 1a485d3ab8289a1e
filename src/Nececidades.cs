/*
 * Runs the player's health and hunger every frame: SistemaDeVida clamps health and triggers death
 * at zero, SistemaDeFome drains hunger and turns starvation into health loss, and AplicarBarras
 * draws both as fill bars. VidaAtual and FomeAtual are public statics that Start refills from the
 * maxima. Death shows the moureu panel and switches the animator to Morte, after a forced dismount
 * when riding.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Nececidades : MonoBehaviour {
    public GameObject moto;
    private CharacterController controlador;
    public GameObject Jogador;
    [Range(0, 100)]
    public float VidaCheia = 100;
    [Range(0, 100)]
    public float FomeCheia = 100;
    public Image BarraVida;
    public Image BarraFome;
    public float Tempo;
    public static float VidaAtual;
    public static float FomeAtual;
    private float cronometroFome;
    public GameObject moureu;
    public RuntimeAnimatorController Morte;
    public RuntimeAnimatorController Normal;
    public EntrarVeiculo entrarvh;


	// Use this for initialization
	void Start ()
    {
        moto = GameObject.FindWithTag("Bike");
        VidaAtual = VidaCheia;
        FomeAtual = FomeCheia;
	}

    void SistemaDeVida()
    {
        if(VidaAtual >= VidaCheia)
        {
            VidaAtual = VidaCheia;
        }

        else if(VidaAtual <= 0)
        {
            VidaAtual = 0;
            Morreu();
        }
    }

    void Morreu()
    {
        if (entrarvh.entrou == false)
        {
            moureu.SetActive(true);
            Jogador.GetComponent<Animator>().runtimeAnimatorController = Morte;
        }
        else
        {
            entrarvh.Sair();
            // Zeroing the velocity halts the bike that the forced dismount leaves behind.
            moto.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
            moureu.SetActive(true);
            Jogador.GetComponent<Animator>().runtimeAnimatorController = Morte;
        }
    }

    public void Renascer()
    {
        Dinheiro.Money = Dinheiro.Money - 500;
        SceneManager.LoadScene("loading2");
    }

    void SistemaDeFome()
    {
        // Tempo is seconds per hunger point: with Tempo 2, a hunger of 100 empties in 200 s.
        FomeAtual -= Time.deltaTime / Tempo;
        if(FomeAtual >= FomeCheia)
        {
            FomeAtual = FomeCheia;
        }
        if(FomeAtual<= 0)
        {
            FomeAtual = 0;
            cronometroFome += Time.deltaTime;
            // Every 3 s at zero hunger costs 20% of VidaCheia, so 100 health lasts 5 ticks, or 15
            // s.
            if(cronometroFome >= 3)
            {
                VidaAtual = VidaAtual - (VidaCheia * 0.2f);
                cronometroFome = 0;
            }
        }
        else
        {
            // Resetting while fed makes the 3 s count start fresh at the next starvation.
            cronometroFome = 0;
        }
    }

	// Update is called once per frame
	void Update ()
    {
        // Health is checked before hunger damage, so a lethal starvation tick is handled on the
        // next frame.
        SistemaDeVida();

        SistemaDeFome();

        AplicarBarras();
	}

    public void Reiniciar()
    {
        Application.LoadLevel("Game");
    }

    void AplicarBarras()
    {
        // Fill is current over maximum, e.g. 60 of 100 gives 0.6.
        BarraVida.fillAmount = (1f / VidaCheia) * VidaAtual;
        BarraFome.fillAmount = (1f / FomeCheia) * FomeAtual;
    }
}
