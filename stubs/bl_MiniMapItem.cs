// Stand-in for a minimap asset's map marker: it holds whether the marker is shown on the map.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    public bool Shown = true;

    public void ShowItem() => Shown = true;

    public void HideItem() => Shown = false;
}
