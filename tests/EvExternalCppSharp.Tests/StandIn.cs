namespace EvExternalCppSharp.Tests;

/// <summary>
/// Where the native stand-ins (stubs/) sit beside the test assembly: their outbox and their
/// registry folder.
/// </summary>
static class StandIn
{
    static readonly string Folder = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "Base64"));

    /// <summary>Each test run starts with an empty outbox.</summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void ClearOutbox() => File.Delete(Path.Combine(Folder, "outbox.log"));

    /// <summary>The outbox lines of one entry point that contain every given value.</summary>
    public static string[] Outbox(string entryPoint, params string[] values)
    {
        string path = Path.Combine(Folder, "outbox.log");
        if (!File.Exists(path))
            return Array.Empty<string>();
        return File.ReadAllLines(path)
            .Where(l => l.StartsWith(entryPoint + " ") && values.All(l.Contains))
            .ToArray();
    }

    public static void WriteRegistry(string file, string text)
    {
        Directory.CreateDirectory(Path.Combine(Folder, "registry"));
        File.WriteAllText(Path.Combine(Folder, "registry", file), text);
    }

    public static void DeleteRegistry(string file) => File.Delete(Path.Combine(Folder, "registry", file));
}
