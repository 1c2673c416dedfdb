/*
 * Gives the UI access to package-unit records through a PackageUnitProxy that the constructor
 * configures once from an endpoint and a ProxyConfig. Add, Update and Delete carry an AuditLog,
 * while Get and GetList do not. PackageUnitList offers a synchronous view: it runs GetList on the
 * thread pool with no grid options and blocks until it has the Data. Dispose clears the proxy,
 * after which calls throw NullReferenceException.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class PackageUnitService : IPackageUnitService, IDisposable
    {
        private PackageUnitProxy _proxy;
        #region IDisposable Support
        private bool disposedValue = false;

        public PackageUnitService(string endPoint, ProxyConfig proxyConfig)
        {
            // Every setting below is copied only once, so changing proxyConfig later has no effect
            // on this proxy.
            _proxy = new PackageUnitProxy(true);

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

        /// <summary>
        /// Each read starts a new round trip. Task.Run moves GetList off the calling thread and
        /// .Result blocks until it ends, so a failed call surfaces as an AggregateException, and a
        /// null result throws on .Data.
        /// </summary>
        public IEnumerable<PackageUnit<Guid>> PackageUnitList => Task.Run(async () => await GetList()).Result.Data;

        public async Task<PackageUnit<Guid>> Add(AuditLog auditLog, PackageUnit<Guid> element)
        {
            // Only the name is sent, and the proxy receives an object whose PackageUnitID is left
            // at its default.
            return await this._proxy.Add(auditLog, new PackageUnit<Guid> { PackageUnitName = element.PackageUnitName });
        }
        public async Task Update(AuditLog auditLog, PackageUnit<Guid> element)
        {
            // The ID and name are copied into a new object, so other properties set on element are
            // not sent.
            await this._proxy.Update(auditLog, new PackageUnit<Guid> { PackageUnitID = element.PackageUnitID, PackageUnitName = element.PackageUnitName});
        }
        public async Task Delete(AuditLog auditLog, PackageUnit<Guid> element)
        {
            await this._proxy.Delete(auditLog, element);
        }
        public async Task<PackageUnit<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }
        public async Task<GridResult<PackageUnit<Guid>>> GetList(GridOptions gridOptions = null)
        {
            // gridOptions defaults to null and is passed to the proxy unchanged.
            return await this._proxy.GetList(gridOptions);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _proxy = null;

                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambiar este código. Coloque el código de limpieza en Dispose (bool disposing) anterior.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
