/*
 * Turns one typed line into one action on the running scene. The line is split on spaces, objects
 * are looked up by name, and components, fields and methods are reached by reflection. Clicks,
 * sets and trigger messages are each followed by one frame of Passo seconds. Any failure is
 * printed as a single line, and the input loop carries on.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The player's input, one command a line: click, set, enter, stay, exit, wait and show.
/// </summary>
public static class Comandos
{
    /// <summary>
    /// Seconds of game time per frame, so one second of wait is 50 frames.
    /// </summary>
    public const float Passo = 0.02f;

    /// <summary>
    /// Loads a scene as the engine does at launch and runs its first frame.
    /// </summary>
    public static void Carregar(string cena)
    {
        // LoadScene only records the name. The first frame builds the scene at its end, and the
        // second frame runs Awake, Start and Update on the new objects.
        SceneManager.LoadScene(cena);
        Host.Frame(0);
        Host.Frame(Passo);
    }

    public static void Executar(string linha)
    {
        var p = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0) return;
        try
        {
            switch (p[0])
            {
                case "wait":
                    // "wait 1" runs 50 frames. Math.Round rounds halves to even, so "wait 0.03"
                    // gives 2 frames and "wait 0.01" gives none.
                    for (var n = Math.Round(float.Parse(p[1], CultureInfo.InvariantCulture) / Passo); n > 0; n--) Host.Frame(Passo);
                    return;
                case "show":
                    Mostrar(Achar(p[1]));
                    return;
                case "click":
                    Clicar(Achar(p[1]), p[2], p.Length > 3 ? p[3] : null);
                    break;
                case "set":
                    var c = Host.Components(Achar(p[1])).FirstOrDefault(x => x.GetType().Name == p[2]) ?? throw new Exception($"no {p[2]} on {p[1]}");
                    var campo = c.GetType().GetField(p[3]) ?? throw new Exception($"no field {p[3]} on {p[2]}");
                    // The value is parsed with the invariant culture, so decimals take a dot. Only
                    // public fields whose type Convert.ChangeType can produce can be set.
                    campo.SetValue(c, Convert.ChangeType(p[4], campo.FieldType, CultureInfo.InvariantCulture));
                    break;
                case "enter":
                case "stay":
                case "exit":
                    var outro = Achar(p[2]).GetComponent<Collider>() ?? throw new Exception(p[2] + " has no collider");
                    // For example, "enter Radar Jogador" sends OnTriggerEnter to Radar's scripts,
                    // with Jogador's collider as the argument.
                    Host.Trigger(Achar(p[1]), "OnTrigger" + char.ToUpper(p[0][0]) + p[0].Substring(1), outro);
                    break;
                default:
                    throw new Exception("unknown command " + p[0]);
            }
            Host.Frame(Passo);
        }
        catch (Exception e)
        {
            Console.WriteLine($"cannot do '{linha}': {(e as TargetInvocationException)?.InnerException?.Message ?? e.Message}");
        }
    }

    static GameObject Achar(string nome) =>
        Host.SceneObjects.FirstOrDefault(g => g.name == nome) ?? throw new Exception("no object " + nome);

    static void Clicar(GameObject objeto, string metodo, string valor)
    {
        // A registered pair needs its button object active and, if it has a Button, that Button
        // enabled and interactable. Unregistered pairs are always allowed.
        if (Cenas.Botoes.TryGetValue(objeto.name + "." + metodo, out var botao) && !(botao.activeSelf
            && (botao.GetComponent<Button>() is not Button b || b.enabled && b.interactable)))
            throw new Exception($"the button {botao.name} cannot be clicked now");
        foreach (var c in Host.Components(objeto))
        {
            // Only public methods are matched, and their parameter count must equal the number of
            // values given. Components are tried in order, starting with the Transform.
            var m = c.GetType().GetMethods().FirstOrDefault(x => x.Name == metodo && x.GetParameters().Length == (valor == null ? 0 : 1));
            if (m == null) continue;
            m.Invoke(c, valor == null ? null : new[] { Convert.ChangeType(valor, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) });
            return;
        }
        throw new Exception($"no method {metodo} on {objeto.name}");
    }

    static void Mostrar(GameObject objeto)
    {
        Console.WriteLine($"{objeto.name} ({(objeto.activeSelf ? "active" : "inactive")}, tag {objeto.tag})");
        foreach (var c in Host.Components(objeto))
            Console.WriteLine($"  {c.GetType().Name}: " + string.Join(", ", c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Select(f => f.Name + "=" + Texto(f.GetValue(c)))));
    }

    /// <summary>
    /// Floats are printed with the invariant culture, and arrays are printed element by element.
    /// </summary>
    static string Texto(object valor) => valor switch
    {
        null => "null",
        string s => "\"" + s + "\"",
        Array a => "[" + string.Join(", ", a.Cast<object>().Select(Texto)) + "]",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => valor.ToString()
    };
}
