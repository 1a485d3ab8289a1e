/*
 * Keeps the player's balance in the static Money, persisted under the "Din" PlayerPrefs key. Start
 * loads it or saves the default. Update shows it as currency, red when negative and green
 * otherwise, and saves it each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Dinheiro : MonoBehaviour {

	public static int Money= 10000;
	public int NoBolso;
	public int naConta;
	public Text ValorDin;
	public string cena;
	
	// Use this for initialization
	void Start () {
		
		if (PlayerPrefs.HasKey("Din"))
			
		{
			
			Money= PlayerPrefs.GetInt("Din");
			
		}
		
		else
			
		{
			
			PlayerPrefs.SetInt("Din", Money);
			
		}
		
        
       
	}
	// Update is called once per frame
	void Update ()
    {
		// "C0" formats as currency with no decimal places in the current culture.
		ValorDin.text = Money.ToString("C0");

        if (Money < 0)
        {
            ValorDin.GetComponent<Text>().color = new Color32(207, 38, 35, 250);
            ValorDin.GetComponent<Outline>().effectColor = new Color32(125, 0, 8, 250);

        }
        else
        {
            ValorDin.GetComponent<Text>().color = new Color32(124, 202, 92, 250);
            ValorDin.GetComponent<Outline>().effectColor = new Color32(24, 125, 0, 250);
        }

        PlayerPrefs.SetInt("Din",Money);
		
	}

	public void FicarNosMilhão()
	{
		Money= Money+119100;
	}


	
	public void carregar ()
	{
		SceneManager.LoadScene(cena);
		
	}
	
}
