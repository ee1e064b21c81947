using System;
using System.IO;
using NUnit.Framework;

/// <summary>
/// Points the program's per-user settings (preferences, saved window layouts, logs: ApplicationData and
/// LocalApplicationData, which Mono reads from XDG_CONFIG_HOME and XDG_DATA_HOME) at fresh folders for
/// this run, so that no test starts from what an earlier run on this machine saved.
/// </summary>
[SetUpFixture]
public class SettingsFolders
{
    [OneTimeSetUp]
    public void UseFreshFolders()
    {
        string run = Path.Combine(Path.GetTempPath(), "OBDEREN.Tests." + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(run, "config"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(run, "data"));
    }
}
