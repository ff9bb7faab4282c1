/*
 * Reads and writes string settings in the registry through RegistryCore, always under
 * Globals.RegistryRoot. An optional subkey is appended after a backslash, so subkey "Db" targets
 * RegistryRoot\Db.
 */
using System;

namespace id.go.torlator.sidik.Helper
{
    class RegistryHelper
    {
        public static string ReadSettings(string key, string subkey = null)
        {
            string readCore = (string)new RegistryCore()
            { SubKey = (subkey == null) ? Globals.RegistryRoot : Globals.RegistryRoot + @"\" + subkey }.Read(key);
            return readCore;
        }

        public static void SaveSettings(string key, string value, string subkey = null)
        {
            new RegistryCore()
            { SubKey = (subkey == null) ? Globals.RegistryRoot : Globals.RegistryRoot + @"\" + subkey }.Write(key, value, Microsoft.Win32.RegistryValueKind.String);
        }
    }
}
