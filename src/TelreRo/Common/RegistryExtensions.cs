using System;
using System.Security;
using Microsoft.Win32;

namespace TelreRo.Common
{
    public static class RegistryExtensions
    {
        /// <summary>
        /// Opens, or creates, a key of HKEY_CURRENT_USER for writing; false when that is refused.
        /// </summary>
        /// <param name="fullKeyPath">The key's path, starting with HKEY_CURRENT_USER\.</param>
        public static bool CanWriteKey(string fullKeyPath)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(fullKeyPath.Substring(fullKeyPath.IndexOf('\\') + 1)))
                {
                    return key != null;
                }
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is SecurityException)
            {
                return false;
            }
        }
    }
}
