/*
 * Wraps an Azure-backed file manager. Each call first fills in defaults on the given descriptor,
 * changing it in place, and then forwards it to the inner manager. Add and Delete also send the
 * audit log and descriptor to an audit service through a proxy, but only after the storage call
 * has finished. GetDocFile uses its own default container and does not set a default folder.
 */
#region Using

using System;
using System.Collections.Generic;
using Galsavel.Sinapsis.Core.FileManager;
using System.Threading.Tasks;
using Galsavel.Sinapsis.FileManager;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.Core.Audit;


#endregion Using


namespace Galsavel.Sinapsis.UI.Services
{
    public class FileManagerService : IFileManager, IDisposable
    {
        #region Variables

        /// <summary>
        /// Inner manager that every file call is forwarded to; the constructor creates it as an
        /// AzureFileManager from the two config values.
        /// </summary>
        IFileManager _manager;
        /// <summary>
        /// Supplies the default container name that SetContainer uses.
        /// </summary>
        FileManagerConfig _fileManagerConfig;
        /// <summary>
        /// Audit proxy used only by Add and Delete; the constructor copies its endpoint,
        /// credentials, message size limits and timeouts from its arguments.
        /// </summary>
        private AuditEntityProxy _proxy;
    
        #endregion Variables

        #region Constructor

        public FileManagerService(FileManagerConfig config, string endPoint, ProxyConfig proxyConfig)
        {
            _fileManagerConfig = config;
            _manager = new AzureFileManager(config.FxGetUrlFileManager, config.FxFileManager);
            _proxy = new AuditEntityProxy(true);
            _proxy.EndPointService = endPoint;
            _proxy.ServiceUser = proxyConfig.UserName;
            _proxy.ServicePass = proxyConfig.Password;
            _proxy.maxBufferPoolSize = proxyConfig.maxBufferPoolSize;
            _proxy.maxBufferSize = proxyConfig.maxBufferSize;
            _proxy.maxReceivedMessageSize = proxyConfig.maxReceivedMessageSize;
            _proxy.maxDepth = proxyConfig.maxDepth;
            _proxy.maxStringContentLength = proxyConfig.maxStringContentLength;
            _proxy.maxArrayLength = proxyConfig.maxArrayLength;
            _proxy.maxBytesPerRead = proxyConfig.maxBytesPerRead;
            _proxy.maxNameTableCharCount = proxyConfig.maxNameTableCharCount;
            _proxy.openTimeout = proxyConfig.openTimeout;
            _proxy.closeTimeout = proxyConfig.closeTimeout;
            _proxy.sendTimeout = proxyConfig.sendTimeout;
            _proxy.receiveTimeout = proxyConfig.receiveTimeout;
        }

        #endregion Constructor

        #region Methods

        public async Task<string> Add(AuditLog auditLog, FileDescriptor file)
        {
            SetContainer(file);
            string result = await _manager.Add(auditLog, file);
            // FileData is cleared so the audit call gets the descriptor without its bytes, and the
            // caller's descriptor loses them too. If the storage call throws, no audit is sent and
            // the bytes are kept.
            file.FileData = null;
            _proxy.DoAudit(auditLog, file);
            return result;
        }

        public async Task Delete(AuditLog auditLog, FileDescriptor file)
        {
            // Same steps as Add: set defaults, call storage, clear the bytes, then audit.
            SetContainer(file);
            await _manager.Delete(auditLog, file);
            file.FileData = null;
            _proxy.DoAudit(auditLog, file);
        }

        public void Dispose()
        {
            ((IDisposable)_manager).Dispose();
        }

        public async Task<byte[]> GetFile(FileDescriptor file)
        {
            SetContainer(file);
            return await _manager.GetFile(file);
        }

        public async Task<byte[]> GetDocFile(FileDescriptor file)
        {
            // Defaults the container to "documents" and leaves IdFolder as the caller gave it.
            SetDocContainer(file);
            return await _manager.GetFile(file);
        }

        public async Task<IEnumerable<FileDescriptor>> GetFiles(FileDescriptor file)
        {
            SetContainer(file);
            return await _manager.GetFiles(file);
        }

        /// <summary>
        /// Se define el container de filemanager par el archivo a guardar
        /// </summary>
        /// <param name="file"></param>
        private FileDescriptor SetContainer(FileDescriptor file)
        {
            // Only blank values are filled, so a container the caller already set is kept; for
            // example, an empty name becomes the configured ContainerName.
            if (string.IsNullOrEmpty(file.ContainerName))
            {
                file.ContainerName = _fileManagerConfig.ContainerName;
            }

            // An empty folder id is replaced with a fixed folder id; a non-empty one is kept.
            if (file.IdFolder.Equals(Guid.Empty))
            {
                file.IdFolder = Guid.Parse("2c4c79c6-2be0-4f50-b460-7e5c09400e00");
            }
            // Returns the same instance it was given; callers rely on the in-place change, not on
            // this return value.
            return file;
        }
        /// <summary>
        /// Se define el container de filemanager par el archivo a guardar
        /// </summary>
        /// <param name="file"></param>
        private FileDescriptor SetDocContainer(FileDescriptor file)
        {
            if (string.IsNullOrEmpty(file.ContainerName))
            {
                file.ContainerName = "documents";
            }
            return file;
        }

        #endregion Methods
    }
}
