/*
 * On Awake, instantiates only the Motos prefab at the static index MotoAtual; an index outside the
 * array spawns nothing.
 */
using UnityEngine;

public class InstanciarMoto : MonoBehaviour {
    public GameObject[] Motos;
    public static int MotoAtual = 0;
	// Use this for initialization
	void Awake ()
    {
	for(int a = 0; a < Motos.Length ; a++)
        {
            if(a == MotoAtual)
            {
                Instantiate(Motos[MotoAtual]);

            }
        }
	}
	
}
