/*
 * Pairs a PublicityKind value with an optional brand_id that stays null when no brand is given.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class ActionResponsePublicityInput
    {
        public PublicityKind publicity_kind { get; set; }
        public Guid? brand_id { get; set; }
    }
}
