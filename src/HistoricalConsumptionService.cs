using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.PurchasePlanning;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Thin wrapper over HistoricalConsumptionProxy. Every member forwards to the one proxy built
    /// in the constructor, so all calls share its endpoint, credentials, size limits and timeouts.
    /// </summary>
    public class HistoricalConsumptionService : IHistoricalConsumptionService
    {
        #region Private Members
        private HistoricalConsumptionProxy _proxy;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        /// <param name="endPoint">End Point del web service</param>
        /// <param name="proxyConfig">Configuración del proxy</param>
        public HistoricalConsumptionService(string endPoint, ProxyConfig proxyConfig)
        {
            // proxyConfig is dereferenced on every following line, so a null config throws
            // NullReferenceException here. This class reads it only in this constructor, so later
            // changes to it do not reach this proxy.
            _proxy = new HistoricalConsumptionProxy(true);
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

        #region IHistoricalConsumptionService Implementation

        #region Properties
        /// <summary>
        /// Lista de PurchasePlanningList
        /// </summary>
        public IEnumerable<HistoricalConsumption<Guid>> PurchasePlanningList
        {
            get
            {
                // Blocks the caller until the whole list arrives. Task.Run starts GetList on a
                // thread pool thread, so its awaits do not need to resume on the caller's context.
                // A failure in the call comes out of Result wrapped in an AggregateException.
                return Task.Run(() => GetList(null)).Result.Data;
            }
        }
        #endregion

        #region Methods   
        /// <summary>
        /// Obtiene la lista entera de HistoricalConsumption
        /// </summary>
        /// <param name="gridOptions">Parametros para opciones de la grilla</param>
        /// <returns>Lista de PurchasPlanning</returns>
        public async Task<GridResult<HistoricalConsumption<System.Guid>>> GetList(GridOptions gridOptions = null)
        {
            // When no options are given, both this method and the PurchasePlanningList property
            // send null.
            return await _proxy.GetList(gridOptions);
        }
        /// <summary>
        /// Añade a la base de datos el nuevo artículo
        /// </summary>
        /// <param name="auditLog">Encapsulador de la auditoria</param>     
        /// <param name="element">HistoricalConsumption a añadir</param>
        /// <returns>Objeto HistoricalConsumption añadido</returns>
        public async Task<Core.Domain.PurchasePlanning.HistoricalConsumption<Guid>> Add(AuditLog auditLog, Core.Domain.PurchasePlanning.HistoricalConsumption<Guid> element)
        {
            return await _proxy.Add(auditLog, element);
        }
        /// <summary>
        /// Guarda de manera masiva los registros de los historicos de consumo
        /// </summary>
        /// <returns>Guarda de manera masiva los registros de los historicos de consumo para plan de compra</returns>
        public async Task<ActionResult<HistoricalConsumption<System.Guid>>> SaveMassive(int control)
        {
            // control is passed through unchanged; its meaning is set by the proxy operation.
            return await _proxy.SaveMassive(control);
        }
        /// <summary>
        /// Actualiza un HistoricalConsumption basado en su identificador
        /// </summary>
        /// <param name="auditLog">Encapsulador de la auditoria</param>     
        /// <param name="element">HistoricalConsumption a actualizar</param>
        /// <returns>void</returns>
        public async Task Update(AuditLog auditLog, HistoricalConsumption<Guid> element)
        {
            await _proxy.Update(auditLog, element);
        }
        /// <summary>
        /// Consulta vial Query 
        /// </summary>
        /// <param name="query">Parametros para opciones de la grilla con el Query</param>
        /// <param name="gridOptions">Parametros para opciones de la grilla</param>
        /// <returns>Lista de PurchasPlanning</returns>
        public Task<GridResult<HistoricalConsumption<Guid>>> GetListPagingQuery(QueryDefinition query, GridOptions gridOptions = null)
        {
            // This method is not async and returns the proxy's task as is. An exception thrown
            // before that task exists, such as after Dispose, reaches the caller directly instead
            // of faulting the returned task.
            return _proxy.GetListPagingQuery(query,gridOptions);
        }

        /// <summary>
        /// Obtiene la lista de HistoricalConsumption de un producto
        /// </summary>
        /// <param name="product">Producto a consultar</param>
        /// <returns>Lista de PurchasPlanning</returns>
        public async Task<GridResult<HistoricalConsumption<System.Guid>>> GetListHC(string product)
        {
            // Uses the proxy's GetList overload that takes a product string, not the grid options
            // overload above.
            return await _proxy.GetList(product);
        }


        /// <summary>
        /// Obtiene la lista entera de HistoricalConsumption
        /// </summary>
        /// <param name="parameters">Parametros para opciones de la grilla</param>
        /// <returns>Lista de PurchasPlanning</returns>
        public async Task<GridResult<AverageInfo>> GetListMultipleParams(List<string> parameters)
        {
            return await _proxy.GetListMultipleParams(parameters);
        }

        /// <summary>
        /// Obtiene la lista entera de HistoricalConsumption
        /// </summary>
        /// <param name="parameters">Parametros para opciones de la grilla</param>
        /// <returns>Lista de PurchasPlanning</returns>
        public async Task<GridResult<AverageInfo>> GetListMultipleParams2(List<string> parameters)
        {
            // It has the same signature as GetListMultipleParams but calls a separate proxy
            // operation. parameters is forwarded unchanged.
            return await _proxy.GetListMultipleParams2(parameters);
        }

        /// <summary>
        /// Elimina el HistoricalConsumption
        /// </summary>
        /// <param name="auditLog">Encapsulador de la auditoria</param>   
        /// <param name="element">HistoricalConsumption a eliminar</param>
        public async Task Delete(AuditLog auditLog, HistoricalConsumption<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }
        /// <summary>
        /// Consulta el HistoricalConsumption basado en su identificador
        /// </summary>
        /// <param name="identifer">Identificador único</param>
        /// <returns>Retorna HistoricalConsumption</returns>
        public async Task<HistoricalConsumption<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }
               
        /// <summary>
        /// Valida los registros de HistoricalConsumption cargados
        /// </summary>
        /// <param name="structureXLs">Registros cargados</param>
        /// <param name="Token">Token de la carga</param>
        /// <param name="email">Correo electrónico</param>
        /// <returns>Retorna void</returns>
        public async Task ValidateHistoricalConsumption(List<StructureXLS> structureXLs, Guid Token, string email)
        {
            // Token is passed as given and ties the validation to one load.
            await _proxy.ValidateHistoricalConsumption(structureXLs, Token, email);
        }
        #endregion

        #endregion



        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // This only drops the reference, so afterwards every member that uses _proxy fails
                // with NullReferenceException. disposedValue makes a second call do nothing.
                _proxy = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // No finalizer is declared here. This call keeps a finalizer in a derived class from
            // running after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
