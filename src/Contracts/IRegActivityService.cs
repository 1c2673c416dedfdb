/*
 * Contract for sending event notifications and reading events for a date range; unlike the other
 * contracts here, it is not IDisposable.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System.Collections.Generic;
    using Core.Infrastructure;
    using System;
    using System.Threading.Tasks;

    public interface IRegActivityService
    {
        Task SendMessageNotification(Event eventReg);
        
        Task<IEnumerable<Event>> GetEvents(DateTime StartDate, DateTime FinalDate);
    }
}
