/*
 * Speed camera: when an object with the chosen tag enters, it reads the bike's speed, fines 518 if
 * that exceeds Limite while showing Multaa for 4 seconds, and clears the reading 4 seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Radar : MonoBehaviour {
    public Text velocidade;
    public string Tag;
    public GameObject motoca;
    public float Limite;
    public float velocidadi;
    public GameObject Multaa;
    int vazio;

    public void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag(Tag))
        {
            // Radair must run before Multa, because Multa compares the freshly read velocidadi.
            Radair();
            StartCoroutine("Rad");
            Multa();
        }
    }

    void Update()
    {
        // Format "####" rounds to whole units and prints nothing for 0, so 87.6 shows as 88 and a
        // cleared reading shows blank.
        velocidade.text = velocidadi.ToString("####");
    }

    public void Start()
    {
        motoca = GameObject.FindWithTag("Bike");
    }
	
    public void Radair()
    {
        velocidadi = motoca.GetComponent<BikeControl>().speed;
    }

    public void Multa()
    {
        if(velocidadi > Limite)
        {
            StartCoroutine("Radi");
            Debug.Log("Multado");
            Dinheiro.Money = Dinheiro.Money - 518;
        }
    }

    public IEnumerator Radi()
    {
        Multaa.SetActive(true);
        yield return new WaitForSeconds(4);
        Multaa.SetActive(false);
    }

    public IEnumerator Rad()
    {
        yield return new WaitForSeconds(4);
        // vazio is never assigned, so this sets the reading back to 0.
        velocidadi = vazio;
    }
}
