using System;

namespace Norrotec.SDK.Models.Clusters
{
    /// <summary>
    /// This information is needed to configure a cluster specifific to an adhoc click.
    /// </summary>
    public class ClusterStructureAdhoc
    {
        /// <summary>
        /// The mission using this adhoc cluster
        /// </summary>
        public Guid? mission_id { get; set; }

        /// <summary>
        /// The action using this adhoc cluster
        /// </summary>
        public Guid? action_id { get; set; }

        /// <summary>
        /// Specifies the specific purpose of the task
        /// </summary>
        public AdhocPurpose purpose { get; set; }
    }
}
