/*
 * Reads activity events for a date range and sends a notification for an event, through an
 * FxRegActivity client built from three RegActivityConfig values.
 */
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Servless.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class RegActivityService : IRegActivityService
    {
        /// <summary>
        /// The field is public, so callers outside the class can replace this client. No Dispose is
        /// provided.
        /// </summary>
        public FxRegActivity _proxy;
        public RegActivityService(RegActivityConfig config)
        {
            // The three config values are passed by position, so their order must match the
            // FxRegActivity constructor.
            _proxy = new FxRegActivity(
                config.FxGetUrlRegActivation,
                config.FxGetRegActivation,
                config.FxGetEvents
                );
        }

        public async Task<IEnumerable<Event>> GetEvents(DateTime StartDate, DateTime FinalDate)
        {
            return await _proxy.GetEvents(StartDate, FinalDate);
        }

        public async Task SendMessageNotification(Event eventReg)
        {
            await _proxy.SendMessageNotification(eventReg);
        }
    }
}
