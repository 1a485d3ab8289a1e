/*
 * Buys one Inventario unit for val from the shared static Dinheiro.Money balance.
 */
using UnityEngine;

public class ComprarItem : MonoBehaviour {
    public InventarioItem Inventario;
    public string Nome;

    public void Comprar (int val)
    {
        // Money must exceed val strictly; a stack already at 20 charges nothing and logs nothing.
        if(Dinheiro.Money > val)
        {
            if(Inventario.Quantidade < 20)
            {
                Inventario.Quantidade += 1;
                Dinheiro.Money = Dinheiro.Money - val;
            }
        }
        else
        {
            Debug.Log("erro");
        }
    }
}
