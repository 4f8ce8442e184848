namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of Report in Reports table.
    /// This is for passing a report from one endpoint to another.
    /// </summary>
    public class Report : ReportInfo
    {
        // Default constructor
        public Report()
        {
        }

    }
}
