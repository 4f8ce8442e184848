namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of ReplicatedEntity in ReplicatedEntity table.
    /// This is for passing a replicatedEntity from one endpoint to another.
    /// </summary>
    public class ReplicatedEntity : ReplicatedEntityInfo
    {
        // Default constructor
        public ReplicatedEntity()
        {
        }

    }
}
