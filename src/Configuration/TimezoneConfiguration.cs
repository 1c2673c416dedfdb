/*
 * Holds an int setting and a bool setting, which default to 0 and false when not assigned.
 */
namespace Galsavel.Sinapsis.UI.Services.Configuration
{
    public class TimezoneConfiguration
    {
        public int TimeZoneValue { get; set; }
        public bool IsAzureDeploy { get; set; }
    }
}
