/*
 * Exposes the channel name and current environment name, read from the configuration service each
 * time either property is read.
 */
using ZenriDex.Data.Configuration;

namespace ZenriDex.Data
{
    public class EnvironmentSettings : IEnvironmentSettings
    {
        #region Constructors

        public EnvironmentSettings(IConfigurationService configurationService)
        {
            ConfigurationService = configurationService;
        }

        #endregion

        #region Public Properties

        public string Channel => ConfigurationService.GetChannelName();
        public string EnvironmentName => ConfigurationService.GetCurentEnvironmentName();

        #endregion

        #region Protected Properties

        protected IConfigurationService ConfigurationService { get; }

        #endregion
    }
}
