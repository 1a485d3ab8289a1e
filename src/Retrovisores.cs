using UnityEngine;

/// <summary>
/// The mirror model now fitted on the bike.
/// </summary>
public class Retrovisores : MonoBehaviour {
    public static int NoMomento;
}
