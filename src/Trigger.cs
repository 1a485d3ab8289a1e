/*
 * A tagged object entering this trigger activates every item and deactivates every itemDesativar;
 * any exit reverses both lists.
 */
using UnityEngine;

public class Trigger : MonoBehaviour {
    public GameObject[] item;
    public GameObject[] itemDesativar;
    public string Tag;

    void OnTriggerEnter(Collider col)
    {
        if(col.CompareTag(Tag))
        {
            for(int a = 0; a < item.Length; a++)
            {
                item[a].SetActive(true);
            }

            for (int b = 0; b < itemDesativar.Length; b++)
            {
                itemDesativar[b].SetActive(false);
            }
        }

        if(Tag== null)
        {
            Debug.Log("Vazio");
        }
    }

    /// <summary>
    /// With no collider parameter this runs for every object that leaves, so an untagged object
    /// exiting also reverses the state.
    /// </summary>
    void OnTriggerExit()
    {
        for (int a = 0; a < item.Length; a++)
        {
            item[a].SetActive(false);
        }
        for (int b = 0; b < itemDesativar.Length; b++)
        {
            itemDesativar[b].SetActive(true);
        }
    }
}
