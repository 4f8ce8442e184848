namespace Norrotec.SDK.Models
{
    /// <summary>DataExportKind</summary>
    public enum DataExportKind
    {
        /// <summary>reports</summary>
        reports,

        /// <summary>demographic_exports</summary>
        demographic_exports,

        /// <summary>raw_exports</summary>
        raw_exports,

        /// <summary>demographic_crosstab_exports</summary>
        demographic_crosstab_exports,

        /// <summary>power_point_summary</summary>
        power_point_summary,

        /// <summary>brand_export</summary>
        brand_export,

        /// <summary>word_document</summary>
        word_document,

        /// <summary>video_asset</summary>
        video_asset,

        /// <summary>data_explorer_ppt</summary>
        data_explorer_ppt,

        /// <summary>turf_simulation_xlsx</summary>
        turf_simulation_xlsx,

        /// <summary>template_word_document</summary>
        template_word_document,

        /// <summary>data_explorer_survey_ppt</summary>
        data_explorer_survey_ppt,

        /// <summary>data_explorer_survey_xlsx</summary>
        data_explorer_survey_xlsx,

        /// <summary>data_explorer_xlsx</summary>
        data_explorer_xlsx,

        /// <summary>mission_trim_xlsx</summary>
        mission_trim_xlsx,
    }
}
