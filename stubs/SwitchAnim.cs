// Stand-in for a UI pack's animated on/off switch: only the state the scripts read.
using UnityEngine;

public class SwitchAnim : MonoBehaviour
{
    public bool isOn;
}
