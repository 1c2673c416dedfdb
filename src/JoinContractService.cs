using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Wrapper over JoinContractProxy. Unlike most of the other services, its reads also take an
    /// AuditLog, which is forwarded to the proxy.
    /// </summary>
    public class JoinContractService : IJoinContractService
    {
        #region Private Members
        private JoinContractProxy _proxy;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        /// <param name="endPoint">End Point del web service</param>
        /// <param name="proxyConfig">Configuración del proxy</param>
        public JoinContractService(string endPoint, ProxyConfig proxyConfig)
        {
            // proxyConfig must not be null. It is read only in this constructor.
            _proxy = new JoinContractProxy(true);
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

        #region IJoinContractService Implementation

        #region Methods
        public async Task<GridResult<Core.Domain.Contract.JoinContract<System.Guid>>> GetListParent2(AuditLog auditlog,System.Guid identifer, System.Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            // Arguments go to the proxy by position: identifer, then identifer3, then identifer2,
            // matching this signature. The names do not follow that order, so keep the positions
            // when changing either side.
            return await _proxy.GetListByOtherValues(auditlog, identifer, identifer3, identifer2, gridOptions);
        }
        /// <summary>
        /// Añade a la base de datos la nueva unión de contratos
        /// </summary>
        /// <param name="auditLog">Encapsulador de la auditoria</param>     
        /// <param name="element">Unión de contratos a añadir</param>
        /// <returns>Objeto unión de contratos añadido</returns>
        public async Task<Core.Domain.Contract.JoinContract<System.Guid>> Add(AuditLog auditLog, Core.Domain.Contract.JoinContract<System.Guid> element)
        {
            // Unlike the other Add methods here, the ID is copied along with both contract
            // references. No other field of element is sent.
            var joinContract = new Core.Domain.Contract.JoinContract<System.Guid>
            {
                JoinContractID = element.JoinContractID,
                Contract_Principal = element.Contract_Principal,
                Contract_Join = element.Contract_Join
            };

            return await _proxy.Add(auditLog, joinContract);
        }
        
        /// <summary>
        /// Actualiza una unión de contratos basada en su identificador
        /// </summary>
        /// <param name="auditLog">Encapsulador de la auditoria</param>     
        /// <param name="element">Unión de contratos a actualizar</param>
        public async Task Update(AuditLog auditLog, Core.Domain.Contract.JoinContract<System.Guid> element)
        {
            // Sends the same three fields as Add. Nothing else on element is sent.
            var joinContract = new Core.Domain.Contract.JoinContract<System.Guid>
            {
                JoinContractID = element.JoinContractID,
                Contract_Principal = element.Contract_Principal,
                Contract_Join = element.Contract_Join
            };
            await _proxy.Update(auditLog, joinContract);
        }

        /// <summary>
        /// Elimina la unión de contratos
        /// </summary>
        /// <param name="auditLog">Encapsulador de la auditoria</param>   
        /// <param name="element">Unión de contratos a eliminar</param>
        public async Task Delete(AuditLog auditLog, Core.Domain.Contract.JoinContract<System.Guid> element)
        {
            // The caller's element is forwarded whole, not rebuilt as in Add and Update.
            await _proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Consulta la unión de contratos basada en su identificador
        /// </summary>
        /// <param name="identifer">Identificador único</param>
        /// <returns>Retorna la unión de contratos</returns>
        public async Task<Core.Domain.Contract.JoinContract<System.Guid>> Get(AuditLog auditlog, Guid identifer)
        {
            return await _proxy.Get(auditlog, identifer);
        }

        public async Task<GridResult<Core.Domain.Contract.JoinContract<System.Guid>>> GetListParent(AuditLog auditlog, System.Guid id, GridOptions gridOptions = null)
        {
            // Maps to GetListByIdOptionTwo, while GetListPaginadoById below maps to a proxy method
            // of the same name. They are separate proxy operations, even though both take one id.
            return await _proxy.GetListByIdOptionTwo(auditlog, id, gridOptions);
        }

        public async Task<GridResult<Core.Domain.Contract.JoinContract<System.Guid>>> GetList(AuditLog auditlog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditlog, gridOptions);
        }
        public async Task<GridResult<Core.Domain.Contract.JoinContract<System.Guid>>> GetListPaginadoById(AuditLog auditlog, Guid id, GridOptions gridOptions = null)
        {
            return await _proxy.GetListPaginadoById(auditlog, id, gridOptions);
        }

        #endregion

        #endregion

        #region IDisposable Support
        private bool disposedValue = false; // Para detectar llamadas redundantes

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Afterwards, calls that use _proxy fail with NullReferenceException. Repeated
                // calls do nothing.
                _proxy = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(bool disposing) antes.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
