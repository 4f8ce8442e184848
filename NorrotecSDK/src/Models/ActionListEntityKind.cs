namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Models the kind of action list.
    /// </summary>
    public enum ActionListEntityKind
    {
        /// <summary>Multiple choice questions.</summary>
        multiple_choice = 1,
        /// <summary>Open ended question.</summary>
        openended = 2,
        /// <summary>Grid style question.</summary>
        grid = 3,
        /// <summary>Survey style question.</summary>
        survey = 4,
        /// <summary>Screening style pipe through a survey.</summary>
        screening = 5,
        /// <summary>Grid rank scale.</summary>
        gridrankscale = 6,
        /// <summary>Custom grid.</summary>
        gridcustom = 7,
        /// <summary>Split testing.</summary>
        splittesting = 8,
        /// <summary>External cint.</summary>
        external_cint = 9,
        /// <summary>Auto assign questions to task.  Used for in-market assignment.</summary>
        auto_assign = 10,
        /// <summary>Open ended video.</summary>
        openended_video = 11,
        /// <summary>Max difference scaling questions.</summary>
        maxdiff = 12,
        /// <summary>Mission created by TURF questions.</summary>
        turf = 13,
        /// <summary>External link.</summary>
        external_link = 14,
        /// <summary>Monadic external cint.</summary>
        external_cint_monadic = 15,

        /// <summary>
        /// Multiple choice question with rating.
        /// </summary>
        multiple_choice_rating = 16,

        /// <summary>
        /// Focus group mission.
        /// Deprecated.
        /// </summary>
        [System.Obsolete("Focus group missions are deprecated")]
        focus_group = 17,

        /// <summary>Photo Acquisition</summary>
        photoacquisition = 18,
        
        /// <summary>Mission was created through a tracker</summary>
        tracker = 19, 

        /// <summary>
        /// Grid Rank questions based on QuestionGridRank
        /// This type grid is vertical rank (use multiple choice for horizontal rank)
        /// PostType needs to be set to Grid
        /// </summary>
        gridrank = 20,

        /// <summary>
        /// Grid Scale questions based on QuestionGridScale
        /// </summary>
        gridscale = 21,
        /// <summary>
        /// Cint Demand API
        /// </summary>
        external_cint_demand = 22,

        /// <summary>
        /// Monadic external Cint using the Demand API
        /// </summary>
        external_cint_demand_monadic = 23,
    }
}
