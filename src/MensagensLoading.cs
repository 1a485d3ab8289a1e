/*
 * Shows a random entry of mensagens in Mensagem at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class MensagensLoading : MonoBehaviour {

    public Text Mensagem;

    public string[] mensagens;

    public int NumMessage;

	// Use this for initialization
	void Start ()
    {
        // The integer Random.Range excludes its upper bound, so the index stays valid.
        NumMessage = Random.Range(0, mensagens.Length);

        Mensagem.text = mensagens[NumMessage];
	}
}
