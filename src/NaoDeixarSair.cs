/*
 * While this object stays inside a trigger tagged Cidade, the SairMoto button is tinted red and
 * made non-interactable; leaving that trigger restores its light tint and interactivity.
 */
using UnityEngine;
using UnityEngine.UI;

public class NaoDeixarSair : MonoBehaviour {
    public Button Sair;

    // Use this for initialization
    void Awake()
    {
        // Looked up by object name, which overrides any inspector assignment.
        Sair = GameObject.Find("SairMoto").GetComponent<Button>();
    }

    void OnTriggerStay(Collider target)
    {
        if(target.tag == "Cidade")
        {
            Sair.GetComponent<Image>().color = new Color32(239, 4, 4, 157);
            Sair.interactable = false;
        }
    }

    void OnTriggerExit(Collider target)
    {
        if (target.tag == "Cidade")
        {
            Sair.GetComponent<Image>().color = new Color32(255, 255, 255, 155);
            Sair.interactable = true;
        }
    }
}
