namespace Norrotec.SDK.Models
{
    /// <summary>ActionKindVariant</summary>
    public enum ActionKindVariant
    {
        /// <summary>none</summary>
        none,

        /// <summary>poll</summary>
        poll,

        /// <summary>openended</summary>
        openended = 3,

        /// <summary>fillblank</summary>
        fillblank,

        /// <summary>viewmedia</summary>
        viewmedia,

        /// <summary>photoacquisition</summary>
        photoacquisition,

        /// <summary>suzypro</summary>
        suzypro,

        /// <summary>focusgroup</summary>
        focusgroup,

        /// <summary>sampling</summary>
        sampling = 10,

        /// <summary>sharetext</summary>
        sharetext,

        /// <summary>sharephoto</summary>
        sharephoto,

        /// <summary>manual</summary>
        manual,

        /// <summary>survey</summary>
        survey,

        /// <summary>sharing</summary>
        sharing,

        /// <summary>screening</summary>
        screening,

        /// <summary>bazaarvoice</summary>
        bazaarvoice,

        /// <summary>webvisit</summary>
        webvisit,

        /// <summary>address</summary>
        address,

        /// <summary>accept</summary>
        accept,

        /// <summary>sharelink</summary>
        sharelink,

        /// <summary>gridrankscale</summary>
        gridrankscale,

        /// <summary>gridcustom</summary>
        gridcustom,

        /// <summary>splittesting</summary>
        splittesting,

        /// <summary>multiplechoice_standard</summary>
        multiplechoice_standard,

        /// <summary>multiplechoice_rating</summary>
        multiplechoice_rating,

        /// <summary>grid_scale</summary>
        grid_scale,

        /// <summary>grid_rank</summary>
        grid_rank,

        /// <summary>grid_open</summary>
        grid_open,

        /// <summary>external_cint</summary>
        external_cint,

        /// <summary>auto_assign</summary>
        auto_assign,

        /// <summary>openended_video</summary>
        openended_video,

        /// <summary>maxdiff</summary>
        maxdiff,

        /// <summary>turf</summary>
        turf,
    }
}
