/*
 * Holds credentials, size limits and timeouts as plain settable values; unset numbers read 0 and
 * unset TimeSpans read TimeSpan.Zero.
 */
namespace Galsavel.Sinapsis.UI.Services.Configuration
{
    public class ProxyConfig
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// The buffer pool size and the received message size are long while the other limits are
        /// int, so only these two can hold values above int.MaxValue.
        /// </summary>
        public long maxBufferPoolSize { get; set; }
        public int maxBufferSize { get; set; }
        public long maxReceivedMessageSize { get; set; }
        public System.TimeSpan openTimeout { get; set; }
        public System.TimeSpan closeTimeout { get; set; }
        public System.TimeSpan sendTimeout { get; set; }
        public System.TimeSpan receiveTimeout { get; set; }
        public int maxDepth { get; set; }
        public int maxStringContentLength { get; set; }
        public int maxArrayLength { get; set; }
        public int maxBytesPerRead { get; set; }        
        public int maxNameTableCharCount { get; set; }
    }
}
