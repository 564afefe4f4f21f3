// PLACEHOLDER (phase 1): to be written.
namespace SettingsManager
{
    public class AppSettingsManager { }
}
