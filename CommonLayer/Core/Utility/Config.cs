using System.Configuration;

namespace jalneLin.Filing.CommonLayer.Core.Utility
{
    /// <summary>
    /// The settings of the running program, read from its configuration file
    /// </summary>
    public class Config
    {
        /// <summary>
        /// The one instance
        /// </summary>
        public static Config Instance { get; } = new Config();

        /// <summary>
        /// Returns the appSettings entry of that name, null when there is none
        /// </summary>
        /// <param name="name"> the key of the entry </param>
        public string GetAppSetting(string name)
        {
            return ConfigurationManager.AppSettings[name];
        }
    }
}
