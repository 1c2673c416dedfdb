namespace Galsavel.Sinapsis.Core.Data
{
    public class GraficaDashboardAdmin
    {
    }

    /// <summary>
    /// The modules whose domain objects carry role permissions.
    /// </summary>
    public enum Modulos
    {
    }

    /// <summary>
    /// The views whose domain objects carry role permissions.
    /// </summary>
    public enum Vistas
    {
    }
}
