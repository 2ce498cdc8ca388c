// Stand-in for the part of System.Configuration.ConfigurationManager that Mono lacks: Mono's
// RefreshSection leaves the section that the program has just saved as it was read at the start, so
// a setting that Main writes (COMPORT, CIFRATURAPRIMOSMSATTUALE) would keep its old value until a
// restart. Compiled into SendMedClient off Windows, where this internal type takes precedence over
// System.Configuration's own; everything else is handed to the real ConfigurationManager.
extern alias SysConfig;

using System.Collections.Specialized;
using Real = SysConfig::System.Configuration.ConfigurationManager;

namespace System.Configuration
{
    internal static class ConfigurationManager
    {
        private static NameValueCollection appSettings;

        public static NameValueCollection AppSettings
        {
            get { return appSettings ?? Real.AppSettings; }
        }

        public static ConnectionStringSettingsCollection ConnectionStrings
        {
            get { return Real.ConnectionStrings; }
        }

        // The configuration file of this application domain, the one AppSettings reads.
        public static Configuration OpenExeConfiguration(ConfigurationUserLevel userLevel)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            return Real.OpenMappedExeConfiguration(map, userLevel);
        }

        public static void RefreshSection(string sectionName)
        {
            Real.RefreshSection(sectionName);
            NameValueCollection letti = new NameValueCollection();
            foreach (KeyValueConfigurationElement voce in OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings)
            {
                letti[voce.Key] = voce.Value;
            }
            appSettings = letti;
        }
    }
}
