using System;
using System.IO;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to Generate Secure File
    /// </summary>
    public interface IGeneralService : IDisposable
    {
        /// <summary>
        /// To Set Security To XLS Temp Sheet
        /// </summary>
        /// <param name="stream">Stram</param>
        /// <returns>Bytes or Error</returns>
        Task<byte[]> SetSecuritytoXLS(MemoryStream stream);
    }
}
