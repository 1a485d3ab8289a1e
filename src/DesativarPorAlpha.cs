/*
 * Each frame, hides OMesmo once its CanvasGroup alpha reaches 0.2 or less, and resets alpha to 1
 * for its next activation.
 */
using UnityEngine;

public class DesativarPorAlpha : MonoBehaviour {
    public GameObject OMesmo;
    public float Tempo;

    // Update is called once per frame
    void Update()
    {
        if(OMesmo.GetComponent<CanvasGroup>().alpha <= 0.2f)
        {
            OMesmo.SetActive(false);
            OMesmo.GetComponent<CanvasGroup>().alpha = 1;

        }
    }
}
