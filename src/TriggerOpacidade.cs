/*
 * A tagged object entering hides every item by setting its CanvasGroup alpha to 0; any exit
 * restores alpha 1, and Opacidade sets all items to a given value.
 */
using UnityEngine;

public class TriggerOpacidade : MonoBehaviour {
    public GameObject[] item;
    public string Tag;

    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag(Tag))
        {
            for (int a = 0; a < item.Length; a++)
            {
               item[a].GetComponent<CanvasGroup>().alpha = 0;
            }
        }

    }

    /// <summary>
    /// Runs for any exiting collider, not only tagged ones.
    /// </summary>
    void OnTriggerExit()
    {
        for (int a = 0; a < item.Length; a++)
        {
            item[a].GetComponent<CanvasGroup>().alpha = 1;
        }
    }

    public void Opacidade(float val)
    {
        for (int a = 0; a < item.Length; a++)
        {

            item[a].GetComponent<CanvasGroup>().alpha = val;

        }
    }
}
