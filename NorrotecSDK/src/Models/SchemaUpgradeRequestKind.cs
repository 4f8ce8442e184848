namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Models a schema upgrade request kind.
    /// </summary>
    public enum SchemaUpgradeRequestKind
    {
        /// <summary>SQL migration request.</summary>
        sql,
    }
}
