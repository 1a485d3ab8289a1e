// Stand-in for the store's expansion-file (OBB) downloader plug-in: it looks for the files in a
// local folder, set by OBB_PATH (default ./obb), and cannot download here.
using System;
using System.IO;
using System.Linq;

public static class GooglePlayDownloader
{
    public static string GetExpansionFilePath() =>
        Environment.GetEnvironmentVariable("OBB_PATH") ?? Path.Combine(Directory.GetCurrentDirectory(), "obb");

    public static string GetMainOBBPath(string expansionFilePath) => Procurar(expansionFilePath, "main.*.obb");

    public static string GetPatchOBBPath(string expansionFilePath) => Procurar(expansionFilePath, "patch.*.obb");

    public static void FetchOBB() => Console.WriteLine("expansion file download asked for");

    static string Procurar(string pasta, string padrao) =>
        Directory.Exists(pasta) ? Directory.GetFiles(pasta, padrao).FirstOrDefault() : null;
}
