using System.IO;
using Microsoft.Win32;

namespace FifaLibrary {
    #region RegistryInfo
    /// <summary>
    /// Finds the installed FIFA versions through HKEY_LOCAL_MACHINE\SOFTWARE\EA Sports\&lt;version&gt;
    /// and the database files below the install folder.
    /// </summary>
    public static class RegistryInfo {
        /// <summary>
        /// Versions are tried newest first.
        /// </summary>
        private static readonly string[] c_Versions = { "FIFA 12", "FIFA 11" };

        /// <summary>
        /// The newest version that has an "Install Dir" value, or null when none has.
        /// </summary>
        public static string GetLatestFifaInstalled() {
            foreach (string version in c_Versions) {
                if (GetInstallDir(version) != null) return version;
            }
            return null;
        }

        public static string GetInstallDir(string version) {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\EA Sports\" + version)) {
                return key == null ? null : key.GetValue("Install Dir") as string;
            }
        }

        public static string GetDbFilename(string version) {
            return Path.Combine(GetInstallDir(version), "Game", "data", "db", "fifa_ng_db.db");
        }

        public static string GetDbXmlFilename(string version) {
            return Path.Combine(GetInstallDir(version), "Game", "data", "db", "fifa_ng_db-meta.xml");
        }

        public static string GetLanguageDbFilename(string version) {
            return Path.Combine(GetInstallDir(version), "Game", "data", "loc", "eng_us.db");
        }

        public static string GetEnglishXmlFilename(string version) {
            return Path.Combine(GetInstallDir(version), "Game", "data", "loc", "eng_us-meta.xml");
        }
    }
    #endregion
}
