/*
 * Holds three string settings with no defaults or checks, so any that are not set remain null.
 */
namespace Galsavel.Sinapsis.UI.Services.Configuration
{
    public class RegActivityConfig
    {        
        public string FxGetUrlRegActivation { get; set; }
        public string FxGetRegActivation { get; set; }
        public string FxGetEvents { get; set; }
    }
}
