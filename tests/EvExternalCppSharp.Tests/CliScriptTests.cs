namespace EvExternalCppSharp.Tests;

public class CliScriptTests
{
    static string NewScriptPath() => Path.Combine(Directory.CreateTempSubdirectory("cli").FullName, "run.sh");

    [Fact]
    public void GenerateScriptWritesTheRequestAndAScriptWithoutThePassword()
    {
        string path = NewScriptPath();
        var cli = new EvQCliScriptCppSharp(path, 0, 0);
        Assert.False(cli.FileExists());
        Assert.True(cli.SetDestClientInfo(9, "client09"));
        cli.SetUserAuthenticationMode(2);

        Assert.True(cli.GenerateScript("<TMMsg_CreateTaskReq/>", 5, "jane", "hunter2"));

        Assert.True(cli.FileExists());
        Assert.False(cli.IsDirectory());
        Assert.Equal(path + ".xml", cli.GetInputFileName());
        Assert.Equal("<TMMsg_CreateTaskReq/>", File.ReadAllText(cli.GetInputFileName()));
        string script = File.ReadAllText(path);
        Assert.Contains($"-inputFile '{path}.xml' -user 'jane' -destClient 'client09' -destClientId 9", script);
        Assert.Contains("authentication mode 2", script);
        Assert.DoesNotContain("hunter2", script + File.ReadAllText(cli.GetInputFileName()));
    }

    [Fact]
    public void ExistingScriptIsReplacedOnlyWithOverwrite()
    {
        string path = NewScriptPath();
        File.WriteAllText(path, "old");

        var keep = new EvQCliScriptCppSharp(path, 0, 0);
        Assert.False(keep.GenerateScript("<a/>", 5, "jane", "pw"));
        Assert.Equal($"script '{path}' exists and overwriteFile is not set", keep.GetLastError());
        Assert.Equal("old", File.ReadAllText(path));

        Assert.True(new EvQCliScriptCppSharp(path, 0, 1).GenerateScript("<a/>", 5, "jane", "pw"));
        Assert.StartsWith("#!/bin/sh", File.ReadAllText(path));

        var folder = new EvQCliScriptCppSharp(Path.GetDirectoryName(path), 0, 1);
        Assert.True(folder.IsDirectory());
        Assert.False(folder.GenerateScript("<a/>", 5, "jane", "pw"));
    }
}
