using Microsoft.Win32;

namespace AutoMate
{
    /// <summary>
    /// A warning the user can turn off ("don't show this again"). The choice is kept per user as a
    /// DWORD value named after the warning's key under the product's registry key.
    /// </summary>
    public class Warning
    {
        private const string REGKEY = "Software\\Quaroro Software\\Auto-Mate 12.0";
        private string _key;

        public Warning(string key)
        {
            _key = key;
        }

        public bool IsDisabled()
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(REGKEY))
            {
                return rk != null && rk.GetValue(_key) is int value && value != 0;
            }
        }

        public void Disable()
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(REGKEY))
            {
                rk.SetValue(_key, 1, RegistryValueKind.DWord);
            }
        }
    }
}
