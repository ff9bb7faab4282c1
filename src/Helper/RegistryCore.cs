using Microsoft.Win32;

namespace id.go.torlator.sidik.Helper
{
    /// <summary>
    /// Reads and writes values under HKEY_CURRENT_USER\SubKey.
    /// </summary>
    internal class RegistryCore
    {
        public string SubKey { get; set; }

        public object Read(string key)
        {
            // Null when the subkey or the value is missing; SubKey must be set before Read or
            // Write.
            using (var regKey = Registry.CurrentUser.OpenSubKey(SubKey))
                return regKey?.GetValue(key);
        }

        public void Write(string key, object value, RegistryValueKind kind)
        {
            // CreateSubKey opens the subkey for writing, creating it if absent.
            using (var regKey = Registry.CurrentUser.CreateSubKey(SubKey))
                regKey.SetValue(key, value, kind);
        }
    }
}
