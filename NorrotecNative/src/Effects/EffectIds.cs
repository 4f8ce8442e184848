namespace Norrotec.Native.Effects
{
    /// <summary>
    /// The resolution group the platform projects export their effects under
    /// ([assembly: ResolutionGroupName(EffectIds.GroupName)] with ExportEffect(typeof(X), "XEffect")).
    /// </summary>
    public static class EffectIds
    {
        public const string GroupName = "Norrotec";
    }
}
