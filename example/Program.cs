// The start: does the Unity engine's part for the game's scripts. It builds the scenes, runs the
// frames and turns the commands typed on standard input into the player's clicks, control moves
// and collisions. `dotnet run --project example -- Android` runs as on a phone.
using System;
using UnityEngine;

if (args.Length > 0) Host.Platform = Enum.Parse<RuntimePlatform>(args[0], true);
Cenas.Registrar();
Comandos.Carregar("Loading2");
string linha;
while ((linha = Console.ReadLine()) != null)
{
    if (Console.IsInputRedirected) Console.WriteLine("> " + linha);
    Comandos.Executar(linha);
}
