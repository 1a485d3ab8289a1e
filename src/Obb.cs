/*
 * On Android, reads the expansion storage path and the main and patch OBB paths from
 * GooglePlayDownloader, and requests a download when no main OBB path comes back; on other
 * platforms all three fields get fixed text.
 */
using UnityEngine;

public class Obb : MonoBehaviour {
    public string Memoria;
    public string LocalOBB;
    public string LocalPasta;
    // Use this for initialization
	void Start () {

        if (Application.platform == RuntimePlatform.Android)
        {
            Memoria = GooglePlayDownloader.GetExpansionFilePath();
            LocalOBB = GooglePlayDownloader.GetMainOBBPath(Memoria);
            LocalPasta = GooglePlayDownloader.GetPatchOBBPath(Memoria);
            if (LocalOBB == null)
              GooglePlayDownloader.FetchOBB();
        }
          

        if (Application.platform != RuntimePlatform.Android)
        {
            Memoria = "Memoria teste";
            LocalOBB = "Memoria teste";
            LocalPasta = "Memoria teste";
        }
    }
}
