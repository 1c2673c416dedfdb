/*
 * Holds only a dashboard key of type T.
 */
namespace Galsavel.Sinapsis.Core.Domain.Dashboard
{
    public class Dashboard<T>
    {
        public T DashboardID { get; set; }
    }
}
