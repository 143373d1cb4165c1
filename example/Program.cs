using System;
using System.Data.SqlClient;
using Microsoft.Win32;
using VaultDbCfg;

// The host's part: the installer's registry value, then the instance name and a connection cell.
static class Program
{
    static unsafe void Main(string[] args) {
        // Registry64 opens the 64-bit view even from a 32-bit process, so the value always lands
        // in the same place.
        using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
        using (var logicals = hklm.CreateSubKey(@"Software\TalviVel\InfoStage\Director\Logicals")) {
            // Throws IndexOutOfRangeException when started with no argument, before anything is
            // written.
            logicals.SetValue("VV_CONF", args[0]);
        }
        string instanceName = new DbCfgReader().InstanceName;
        Console.WriteLine("Instance name: " + instanceName);

        var connection = new SqlConnection(@"Data Source=localhost\" + instanceName + ";Integrated Security=true");
        ResourceHandle cell;
        Module1.CreateConnectionHandle(&cell, connection);
        Console.WriteLine("DataSource: " + Module1.GetConnectionFromHandle(&cell).DataSource);
        Module1.FreeConnectionHandle(&cell);
    }
}
