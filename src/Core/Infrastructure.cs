using System.Collections.Generic;

namespace Galsavel.Sinapsis.Core.Infrastructure
{
    /// <summary>
    /// Paging and sorting of a grid read.
    /// </summary>
    public class GridOptions
    {
    }

    /// <summary>
    /// The rows of a grid read.
    /// </summary>
    public class GridResult<T>
    {
        public IEnumerable<T> Data { get; set; }
    }

    public class ActionResult<T>
    {
    }

    /// <summary>
    /// An activity event, sent as a notification and read back by date.
    /// </summary>
    public class Event
    {
    }
}
