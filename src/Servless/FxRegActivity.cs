using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Servless.Proxies
{
    /// <summary>
    /// Client of the activity functions: a notification is posted to {urlRegActivation}/{regActivation},
    /// a read of events to {urlRegActivation}/{events}. The functions take no credentials.
    /// </summary>
    public class FxRegActivity : ProxyBase
    {
        private readonly string regActivation;
        private readonly string events;

        public FxRegActivity(string urlRegActivation, string regActivation, string events) : base(false)
        {
            EndPointService = urlRegActivation;
            this.regActivation = regActivation;
            this.events = events;
        }

        public Task<IEnumerable<Event>> GetEvents(DateTime StartDate, DateTime FinalDate) => Call<IEnumerable<Event>>(events, new { StartDate, FinalDate });

        public Task SendMessageNotification(Event eventReg) => Call(regActivation, new { eventReg });
    }
}
