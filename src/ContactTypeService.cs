/*
 * Handles create, update, delete and read calls for ContactType<Guid> through a ContactTypeProxy
 * built in the constructor from an endpoint and ProxyConfig. The write methods take an AuditLog
 * and send a trimmed copy of the element or the element itself. The reads take no AuditLog.
 * ContactTypeList is a blocking wrapper over GetList with no grid options. Dispose clears the
 * proxy, after which every member fails.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class ContactTypeService : IContactTypeService
    {
        private ContactTypeProxy _proxy;
        public ContactTypeService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new ContactTypeProxy(true);
            _proxy.EndPointService = endPoint;
            _proxy.ServiceUser = proxyConfig.UserName;
            _proxy.ServicePass = proxyConfig.Password;

            
            _proxy.maxBufferPoolSize = proxyConfig.maxBufferPoolSize;
            _proxy.maxBufferSize = proxyConfig.maxBufferSize;
            _proxy.maxReceivedMessageSize = proxyConfig.maxReceivedMessageSize;

            _proxy.maxDepth= proxyConfig.maxDepth;
            _proxy.maxStringContentLength= proxyConfig.maxStringContentLength;
            _proxy.maxArrayLength= proxyConfig.maxArrayLength;
            _proxy.maxBytesPerRead= proxyConfig.maxBytesPerRead;
            _proxy.maxNameTableCharCount = proxyConfig.maxNameTableCharCount;

            _proxy.openTimeout = proxyConfig.openTimeout;
            _proxy.closeTimeout = proxyConfig.closeTimeout;
            _proxy.sendTimeout = proxyConfig.sendTimeout;
            _proxy.receiveTimeout = proxyConfig.receiveTimeout;
        }

        /// <summary>
        /// Goes through GetList() with gridOptions null, so each read fetches the full unpaged
        /// list. It runs on the thread pool and blocks on Result, and errors arrive wrapped in an
        /// AggregateException.
        /// </summary>
        public IEnumerable<ContactType<Guid>> ContactTypeList { get { return Task.Run<GridResult<ContactType<Guid>>>(() => { return GetList(); }).Result.Data; } }

        public async Task<ContactType<Guid>> Add(AuditLog auditLog, ContactType<Guid> element)
        {
            // Only ContactTypeName is copied, so an ID or any other property set on element does
            // not reach the proxy's Add.
            ContactType<Guid> contactType = new ContactType<Guid>()
            {
                ContactTypeName = element.ContactTypeName
            };
            return await _proxy.Add(auditLog, contactType);
        }

        public async Task Update( AuditLog auditLog, ContactType<Guid> element)
        {
            // Update copies the ID as well as the name, so element.ContactTypeID must identify the
            // record to change. Other properties are not sent.
            ContactType<Guid> contactType = new ContactType<Guid>()
            {
                ContactTypeID = element.ContactTypeID,
                ContactTypeName = element.ContactTypeName
            };
            await _proxy.Update(auditLog, contactType);
        }

        public async Task Delete(AuditLog auditLog, ContactType<Guid> element)
        {
            // Unlike Add and Update, element is forwarded as it is, with every property intact.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<ContactType<Guid>> Get(Guid identifer)
        {
            // Reads take no AuditLog and pass only the identifier, in contrast with the write
            // methods above.
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<ContactType<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }

        #region IDiposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            // After the first call the flag is true, so repeated Dispose calls skip the body.
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
