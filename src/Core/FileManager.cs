/*
 * Describes a stored file by container, folder, name and bytes, and declares asynchronous add,
 * delete and read operations on such descriptors. Only the two writes take an AuditLog, and only
 * Add yields a string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;

namespace Galsavel.Sinapsis.Core.FileManager
{
    /// <summary>
    /// A stored file: its container, its folder, its name and its bytes.
    /// </summary>
    public class FileDescriptor
    {
        public string ContainerName { get; set; }
        public Guid IdFolder { get; set; }
        public string FileName { get; set; }
        public byte[] FileData { get; set; }
    }

    public interface IFileManager
    {
        Task<string> Add(AuditLog auditLog, FileDescriptor file);

        Task Delete(AuditLog auditLog, FileDescriptor file);

        Task<byte[]> GetFile(FileDescriptor file);

        Task<IEnumerable<FileDescriptor>> GetFiles(FileDescriptor file);
    }
}
