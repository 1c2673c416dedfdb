/*
 * Holds three string settings without any checks; any setting left unassigned stays null.
 */
namespace Galsavel.Sinapsis.UI.Services.Configuration
{
    public class FileManagerConfig
    {
        public string FxGetUrlFileManager { get; set; }
        public string FxFileManager { get; set; }
        public string ContainerName { get; set; }
    }
}
