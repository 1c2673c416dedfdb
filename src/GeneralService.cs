using Galsavel.Sinapsis.UI.Services.Contracts;
using System.Threading.Tasks;
using System.IO;
using OfficeOpenXml;


namespace Galsavel.Sinapsis.UI.Services
{
    public class GeneralService : IGeneralService, System.IDisposable
    {
        private readonly string _password;

        /// <param name="password">The workbook password, from the host's settings.</param>
        public GeneralService(string password) { _password = password; }
        /// <summary>
        /// Reads the workbook from stream and returns it re-saved with the password given. stream
        /// must hold a valid package. Although it is marked async, nothing is awaited, so it runs
        /// synchronously.
        /// </summary>
        public async Task<byte[]> SetSecuritytoXLS(MemoryStream stream)
        {
            using (ExcelPackage package = new ExcelPackage(stream))
            {
                return package.GetAsByteArray(_password);
            }
        }

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
