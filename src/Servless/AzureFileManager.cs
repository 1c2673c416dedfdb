using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.FileManager;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.FileManager
{
    /// <summary>
    /// Client of the file-manager function: each operation is posted to
    /// {fxGetUrlFileManager}/{fxFileManager}/{operation}. The function takes no credentials, and
    /// nothing is held open between calls, so Dispose has nothing to release.
    /// </summary>
    public class AzureFileManager : ProxyBase, IFileManager, IDisposable
    {
        public AzureFileManager(string fxGetUrlFileManager, string fxFileManager) : base(false)
        {
            EndPointService = fxGetUrlFileManager.TrimEnd('/') + "/" + fxFileManager;
        }

        public Task<string> Add(AuditLog auditLog, FileDescriptor file) => Call<string>("Add", new { auditLog, file });

        public Task Delete(AuditLog auditLog, FileDescriptor file) => Call("Delete", new { auditLog, file });

        public Task<byte[]> GetFile(FileDescriptor file) => Call<byte[]>("GetFile", new { file });

        public Task<IEnumerable<FileDescriptor>> GetFiles(FileDescriptor file) => Call<IEnumerable<FileDescriptor>>("GetFiles", new { file });

        public void Dispose()
        {
        }
    }
}
