/*
 * Exposes a single remote operation that sends a support message body to an e-mail address through
 * a CommonFunctionsProxy. The constructor sets that proxy up from ProxyConfig the same way the
 * other services here do. Exceptions from the proxy propagate unchanged, and Dispose clears the
 * proxy reference, after which the send call throws NullReferenceException.
 */
using Galsavel.Sinapsis.Core.Audit;

using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;


using Galsavel.Sinapsis.Services.Proxy;

using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{

    public class CommonFunctionsService : ICommonFunctionsService
    {
        private CommonFunctionsProxy _proxy;
        #region Constructors
        public CommonFunctionsService(string endPoint, ProxyConfig proxyConfig)
        {
            // This proxy instance is the one SendEmailSupport uses. Without it, the send call
            // throws NullReferenceException.
            _proxy = new CommonFunctionsProxy(true);

            // Endpoint, credentials, quotas and timeouts are copied field by field with no
            // validation, so bad values show up only when the send call runs.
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
        #endregion

        #region Properties
        #endregion

        #region Methods
        /// <summary>
        /// The body and address are forwarded unchanged, with no check for null or empty values.
        /// Building and delivering the message happen on the service side.
        /// </summary>
        public async Task SendEmailSupport(AuditLog auditLog, string Body, string email)
        {
            await _proxy.SendEmailSupport(auditLog, Body, email);
        }
        #endregion

        #region Dispose
        // Para detectar llamadas redundantes
        private bool disposedValue;
        /// <summary>
        /// Guarded by disposedValue, so only the first call clears the proxy and repeated calls do
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // The reference is only dropped, not disposed or closed.
                _proxy = null;

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after cleanup, as the standard dispose pattern does.
            GC.SuppressFinalize(this);
        }
        #endregion

    }




}
