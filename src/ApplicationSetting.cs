using Contract.Common;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// The one settings instance the whole program shares.
    /// </summary>
    public class ApplicationSetting
    {
        public static ApplicationSetting _instance;

        /// <summary>
        /// The device the program works with, set by whoever starts the program.
        /// </summary>
        public Device CurrentDevice { get; set; }

        /// <summary>
        /// Returns the shared instance, creating it on the first call.
        /// </summary>
        public static ApplicationSetting GetApplicationSettingInstance()
        {
            if (_instance == null)
            {
                _instance = new ApplicationSetting();
            }
            return _instance;
        }
    }
}
