using UnityEngine;

/// <summary>
/// Colour code of one painted part of the bike.
/// </summary>
public class Cor : MonoBehaviour {
    public int CorCodigo;
}
