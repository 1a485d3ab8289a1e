using UnityEngine;

/// <summary>
/// 1 while a pizza job (Empregadu) or a moto-taxi job (EmpregaduTaxi) runs, 0 otherwise.
/// </summary>
public class Empregado : MonoBehaviour {
    public static int Empregadu;
    public static int EmpregaduTaxi;
}
