/*
 * Reads a database instance name from a config file whose folder is found through the 64-bit
 * LocalMachine registry, keeping a built-in default otherwise. The constructor does all the work
 * once; a missing key, empty path, absent file or server entry without a backslash leaves the
 * default in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace VaultDbCfg
{
    public class DbCfgReader
    {
        private readonly string instanceName_ = "TALVIVEL_DB";

        public DbCfgReader()
        {
            string configPath;
            try
            {
                using (var localMachine = RegistryKey.OpenBaseKey(
                    RegistryHive.LocalMachine, RegistryView.Registry64))
                using (var logicals = localMachine.OpenSubKey(
                    @"Software\TalviVel\InfoStage\Director\Logicals"))
                {
                    if (logicals == null)
                        return;

                    // A value of another type makes this cast throw, which the catch below turns
                    // into keeping the default.
                    configPath = (string)logicals.GetValue("VV_CONF");
                }
            }
            catch (Exception)
            {
                return;
            }

            if (string.IsNullOrEmpty(configPath))
                return;

            var vaultDbCfgPath = Path.Combine(configPath, "VaultDB.cfg");

            if (File.Exists(vaultDbCfgPath))
            {
                Dictionary<string, string> fields =
                    new Dictionary<string, string>();

                using (StreamReader reader = new StreamReader(vaultDbCfgPath))
                {
                    while (reader.Peek() >= 0)
                    {
                        string line = reader.ReadLine();
                        // Splitting into at most two parts keeps any further '=' in the value, so
                        // "a=b=c" gives key "a" and value "b=c".
                        var keyAndValue = line.Split(new char[] { '=' }, 2);
                        // A repeated key keeps its last value.
                        if (keyAndValue.Count() == 2)
                            fields[keyAndValue[0]] = keyAndValue[1];
                    }
                }

                string value = null;
                fields.TryGetValue("DATABASESERVERNAME", out value);
                if (value != null)
                {
                    // For "HOST\SQLEXPRESS" the instance becomes "SQLEXPRESS".
                    var parts = value.Split(
                        new char[] { '\\' }, 2);
                    if (parts.Count() == 2)
                        instanceName_ = parts[1];
                }
            }
        }

        public string InstanceName { get { return instanceName_; } }
    }
}
