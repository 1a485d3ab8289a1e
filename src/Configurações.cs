/*
 * Restores and applies a settings menu's display, quality, shadow, tree, sound and view-distance
 * choices. Start loads the saved resolution and graphics indices from PlayerPrefs into the
 * dropdowns and sets the quality level at once. The shadow, tree, sound and view-distance controls
 * take effect only when Aplicar runs. Aplicar pushes every control to the engine, saves the two
 * dropdown indices and briefly shows a loading panel. Salvar only shows a second panel.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

public class Configurações : MonoBehaviour
{
    public Light Directional;

    public SwitchAnim Sombras;

    public GameObject Arv;

    public SwitchAnim Arvores;

    public SwitchAnim Som;

    public Dropdown Resolucoes;

    public Dropdown graficos;

    public Slider visao;

    public Camera[] cams;

    public GameObject Loading;
   
    public GameObject loading2;

    public int height;
    public int widht;


    void Start()
    {
        // Captures the screen's current mode once at startup, so dropdown option 4 can later
        // restore it even after Aplicar has changed the resolution.
        height = Screen.currentResolution.height;
        widht = Screen.currentResolution.width;
        Resolucoes.value = PlayerPrefs.GetInt("Resolucao");

        graficos.value = PlayerPrefs.GetInt("gra");
        // The graphics index runs opposite to the quality level: index 0 picks level 3 and index 3
        // picks level 0. Any other index leaves the level unchanged.
        if (graficos.value == 0)
        {
            QualitySettings.SetQualityLevel(3);

        }
        if (graficos.value == 1)
        {
            QualitySettings.SetQualityLevel(2);

        }
        if (graficos.value == 2)
        {
            QualitySettings.SetQualityLevel(1);

        }
        if (graficos.value == 3)
        {
            QualitySettings.SetQualityLevel(0);
        }
    
    }

    public void Aplicar()
    {
        if(Sombras.isOn == true)
        {
            Directional.shadows = LightShadows.Soft;
        }
        else
        {
            Directional.shadows = LightShadows.None;
        }
        if (Arvores.isOn == true)
        {
            Arv.SetActive(true);
        }
        else
        {
            Arv.SetActive(false);
        }
        if (Som.isOn == true)
        {
            AudioListener.volume = 1;
        }
        else
        {
            AudioListener.volume = 0;
        }
       
        
        // Indices 0 to 3 are fixed fullscreen sizes, and index 4 uses the size captured in Start.
        // Any other value changes nothing.
        if (Resolucoes.value == 0)
        {
            Screen.SetResolution(1920, 1080, true);
        }
        if(Resolucoes.value == 1)
        {
            Screen.SetResolution(1280, 720, true);
        }
        if (Resolucoes.value == 2)
        {
            Screen.SetResolution(800, 600, true);
        }
        if (Resolucoes.value == 3)
        {
            Screen.SetResolution(720, 480, true);
        }
        if (Resolucoes.value == 4)
        {
            Screen.SetResolution(widht, height, true);
        }
        
        PlayerPrefs.SetInt("Resolucao", Resolucoes.value);
        PlayerPrefs.SetInt("gra", graficos.value);
        if (graficos.value == 0)
        {
            QualitySettings.SetQualityLevel(3);

        }
        if (graficos.value == 1)
        {
            QualitySettings.SetQualityLevel(2);

        }
        if (graficos.value == 2)
        {
            QualitySettings.SetQualityLevel(1);

        }
        if (graficos.value == 3)
        {
            QualitySettings.SetQualityLevel(0);
        }
        // The slider value becomes the far clip plane of each listed camera. For example, 500
        // hides geometry beyond 500 units.
        for (int a = 0; a < cams.Length; a++)
        {
            cams[a].farClipPlane = visao.value;
        }

        StartCoroutine(load());
    }
    public void Salvar()
    {
        StartCoroutine(load2());
    }
    private IEnumerator load()
    {
        Loading.SetActive(true);
        yield return new WaitForSeconds(.5f);
        Loading.SetActive(false);

       
    }
    private IEnumerator load2()
    {
        loading2.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        loading2.SetActive(false);
    }
}
