using System;

namespace Norrotec.SDK.Models
{
    /// <summary>ActionKind</summary>
    public enum ActionKind
    {
        /// <summary>poll</summary>
        poll,

        /// <summary>multiplechoice</summary>
        multiplechoice,

        /// <summary>openended</summary>
        openended,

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

        /// <summary>grid</summary>
        grid,

        /// <summary>sampling</summary>
        [Obsolete("Sampling missions are deprecated")]
        sampling,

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

        /// <summary>enhanced_profiling</summary>
        enhanced_profiling,

        /// <summary>external_link</summary>
        external_link,
    }
}
