/*
 * Runs pizza delivery and moto-taxi jobs. Start gathers the tagged destinations, hides them and
 * ends any pending job. Viagem and ViagemMotoTaxi start a job only when both Empregado flags are
 * 0, picking a random destination and pay into the shared static valor. The Receber methods end a
 * job and hide its marker; all but ReceberMaquininha add valor to Dinheiro.Money. Update shows the
 * pizza boxes while Empregado.Empregadu is 1.
 */
using UnityEngine;

public class Destinos : MonoBehaviour
{
    public static int IdEntrega;
    public GameObject[] destinoPizza;
    public GameObject[] DestinoMotoTaxi;
    public GameObject Mulher;
    public GameObject JatemEntrega;
    public GameObject Entrega;
    public GameObject caxadepizza;
    public GameObject caxadepizzaplayer;
    public EntrarVeiculo caixa;
    [HideInInspector]
    public int num;
    [HideInInspector]
    public int num2;
    public static int valor;
    public int idd;
  
    void Start()
    {
        destinoPizza = GameObject.FindGameObjectsWithTag("Entregas");

        for (int i = 0; i < destinoPizza.Length; i++)
        {
            destinoPizza[i].SetActive(false);
        }

        DestinoMotoTaxi = GameObject.FindGameObjectsWithTag("EntregasMotoTaxi");

        for (int i = 0; i < DestinoMotoTaxi.Length; i++)
        {
            DestinoMotoTaxi[i].SetActive(false);
        }

        Mulher = GameObject.FindGameObjectWithTag("Mulher");
        caxadepizza = caixa.GetComponent<EntrarVeiculo>().caxadepizza;
        
        Mulher.SetActive(false);
        // Clears any pizza or moto-taxi job at start, unpaid. Receber indexes destinoPizza[num], so
        // at least one tagged target must exist.
        valor = 0;
        Empregado.EmpregaduTaxi = 0;
        Receber();


    }
   
    void Update()
    {
        idd = IdEntrega;

        if (Empregado.Empregadu ==1)
        {
            caxadepizza.SetActive(true);
            caxadepizzaplayer.SetActive(true);
        }
        else
        {
            caxadepizza.SetActive(false);
            caxadepizzaplayer.SetActive(false);
        }


        
    }

    void Awake()
    {
       
    }
    public void Viagem()
    {
        // When a taxi ride is active, asking for pizza only shows the JatemEntrega notice and
        // starts nothing.
        if (Empregado.Empregadu == 0 && Empregado.EmpregaduTaxi == 1)
        {
            JatemEntrega.SetActive(true);
        }


        if (Empregado.Empregadu == 0 && Empregado.EmpregaduTaxi == 0)
        {
            caxadepizza.SetActive(true);


            // Random.Range with int arguments excludes the upper bound, so pay is 0 to 599 and num
            // is always a valid index into destinoPizza when it is not empty.
            valor = Random.Range(0, 600);
            num = Random.Range(0, destinoPizza.Length);

            destinoPizza[num].SetActive(true);
            destinoPizza[num].GetComponent<bl_MiniMapItem>().ShowItem();
            Empregado.Empregadu = 1;

        }
    }

    public void Receber()
    {


        // num still holds the index Viagem picked, so the same destination that was shown is the
        // one hidden.
        destinoPizza[num].SetActive(false);
        caxadepizza.SetActive(false);
        Entrega.SetActive(false);
        Empregado.Empregadu = 0;
        Dinheiro.Money = Dinheiro.Money + valor;
        destinoPizza[num].GetComponent<bl_MiniMapItem>().HideItem();
    }

    /// <summary>
    /// Ends the pizza job without paying; valor is left as set, and Update hides the boxes once
    /// Empregadu is 0.
    /// </summary>
    public void ReceberMaquininha()
    {
        destinoPizza[num].SetActive(false);
        Entrega.SetActive(false);
        Empregado.Empregadu = 0;
   
    }


    public void ReceberMotoTaxi()
    {


        DestinoMotoTaxi[num2].SetActive(false);
        Mulher.SetActive(false);
        Empregado.EmpregaduTaxi = 0;

        Dinheiro.Money = Dinheiro.Money + valor;
        // Zeroing valor means a following Receber adds nothing until a new job sets it again.
        valor = 0;
        DestinoMotoTaxi[num2].GetComponent<bl_MiniMapItem>().HideItem();
    }


    public void ViagemMotoTaxi()
    {

        // Mirrors Viagem: a running pizza job blocks a taxi ride and only shows the notice.
        if (Empregado.Empregadu == 1 && Empregado.EmpregaduTaxi == 0)
        {
            JatemEntrega.SetActive(true);
        }


        if (Empregado.Empregadu == 0 && Empregado.EmpregaduTaxi == 0)
        {
            Mulher.SetActive(true);

        

            valor = Random.Range(0, 600);
            Empregado.EmpregaduTaxi = 1;
            num2 = Random.Range(0, DestinoMotoTaxi.Length);
            DestinoMotoTaxi[num2].GetComponent<bl_MiniMapItem>().ShowItem();
            DestinoMotoTaxi[num2].SetActive(true);
        }



    }


}
