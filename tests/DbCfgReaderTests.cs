using System;
using System.IO;
using Microsoft.Win32;
using VaultDbCfg;
using Xunit;

public class DbCfgReaderTests : IDisposable
{
    const string LogicalsKey = @"Software\TalviVel\InfoStage\Director\Logicals";
    readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public DbCfgReaderTests() {
        // Clears any registry key left by an earlier run before the folder exists; passing false
        // makes the delete a no-op when the key is absent.
        Dispose();
        Directory.CreateDirectory(folder);
    }

    public void Dispose() {
        // Registry64 picks the 64-bit registry view whatever the bitness of the test process.
        using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)) {
            hklm.DeleteSubKeyTree(LogicalsKey, false);
        }
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    void SetConfigFolder() {
        using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
        using (var logicals = hklm.CreateSubKey(LogicalsKey)) {
            logicals.SetValue("VV_CONF", folder);
        }
    }

    [Fact]
    public void InstanceNameIsTheServerNamesInstancePart() {
        File.WriteAllLines(Path.Combine(folder, "VaultDB.cfg"),
            new[] { "[database]", "DATABASENAME=vault", @"DATABASESERVERNAME=HOST\SQL1" });
        SetConfigFolder();
        Assert.Equal("SQL1", new DbCfgReader().InstanceName);
    }

    [Fact]
    public void InstanceNameKeepsTheDefaultWithoutAnInstancePart() {
        // The default holds in three states: no registry value, a folder with no VaultDB.cfg, and
        // a server name with no backslash part.
        Assert.Equal("TALVIVEL_DB", new DbCfgReader().InstanceName);
        SetConfigFolder();
        Assert.Equal("TALVIVEL_DB", new DbCfgReader().InstanceName);
        File.WriteAllText(Path.Combine(folder, "VaultDB.cfg"), "DATABASESERVERNAME=HOST\n");
        Assert.Equal("TALVIVEL_DB", new DbCfgReader().InstanceName);
    }
}
