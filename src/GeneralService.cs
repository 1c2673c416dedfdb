using Galsavel.Sinapsis.UI.Services.Contracts;
using System.Threading.Tasks;
using System.IO;
using OfficeOpenXml;


namespace Galsavel.Sinapsis.UI.Services
{
    public class GeneralService : IGeneralService, System.IDisposable
    {
        public GeneralService() { }
        /// <summary>
        /// Reads the workbook from stream and returns it re-saved with a fixed password. stream
        /// must hold a valid package. Although it is marked async, nothing is awaited, so it runs
        /// synchronously.
        /// </summary>
        public async Task<byte[]> SetSecuritytoXLS(MemoryStream stream)
        {
            using (ExcelPackage package = new ExcelPackage(stream))
            {
                return package.GetAsByteArray("password");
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
