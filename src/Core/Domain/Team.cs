/*
 * Models teams and their members keyed by T. The link runs both ways in different forms:
 * TeamMember holds a Team object, while Team holds a single bare TeamMemberID key.
 */
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Core.Domain.Team
{
    public class Team<T>
    {
        public T TeamID { get; set; }
        /// <summary>
        /// A single member key on the team, not a list.
        /// </summary>
        public T TeamMemberID { get; set; }
        public string TeamName { get; set; }
        public bool TeamState { get; set; }
    }

    public class TeamMember<T>
    {
        public T TeamMemberID { get; set; }
        public Team<T> Team { get; set; }
        public TeamFunction<T> TeamFunction { get; set; }
        /// <summary>
        /// Admin and state are independent flags on each member.
        /// </summary>
        public bool TeamMemberAdmin { get; set; }
        public string TeamMemberName { get; set; }
        public bool TeamMemberState { get; set; }
    }
}
