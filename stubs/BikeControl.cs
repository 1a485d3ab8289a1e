// Stand-in for the bike's physics controller asset (not rebuilt): the bike goes straight ahead at
// the speed the host sets, in km/h, and can be put back where it started.
using UnityEngine;

public class BikeControl : MonoBehaviour
{
    public float speed;
    Vector3 inicio;
    Quaternion rotacaoInicio;

    void Start()
    {
        inicio = transform.position;
        rotacaoInicio = transform.rotation;
    }

    void Update()
    {
        var p = transform.position;
        transform.position = new Vector3(p.x, p.y, p.z + speed / 3.6f * Time.deltaTime);
    }

    public void Renasceeer()
    {
        transform.position = inicio;
        transform.rotation = rotacaoInicio;
        speed = 0;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
    }
}
