namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of Relationship in Relationships table.
    /// This is for passing a relationship from one endpoint to another.
    /// </summary>
    public class Relationship : RelationshipInfo
    {
        // Default constructor
        public Relationship()
        {
        }

    }
}
