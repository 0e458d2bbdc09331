using Microsoft.Win32;

namespace nReg
{
    /// <summary>
    /// Keeps the last used port name in the current user's registry.
    /// </summary>
    public static class cReg
    {
        const string KeyName = @"Software\RS9A_Viewer";
        const string ValueName = "PortName";

        /// <summary>
        /// Returns the port name saved last, or null when none was saved.
        /// </summary>
        public static string Registry_Read()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName))
            {
                if (key == null) return null;
                return key.GetValue(ValueName) as string;
            }
        }

        public static void Registry_Write(string portName)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
            {
                key.SetValue(ValueName, portName);
            }
        }
    }
}
