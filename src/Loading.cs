/*
 * Counts Tempo down in seconds each frame and loads scene Cena once it drops below zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {
    public string Cena;
    public float Tempo;
    void Update()
    {
        Tempo -= 1 * Time.deltaTime;
        if(Tempo < 0)
        {
            Tempo = 0;
            SceneManager.LoadScene(Cena);
        }
    }
}
