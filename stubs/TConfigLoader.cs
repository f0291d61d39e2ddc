// Stand-in for the outside library "TConfigLoader", which refreshes the config-store file from the
// management console. There is no management console here: it refreshes nothing and returns the path
// of the config-store file it would have refreshed.
namespace TConfigLoader
{
    public static class TConfig
    {
        public static string UpdateConfigFromTmc()
        {
            return RConfigProvider.ConfigStore.Instance.FilePath;
        }
    }
}
