/*
 * Wraps a single array of action response Guids, which is null until set.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class BrandClusterRespondentInput
    {
        public Guid[] action_response_ids { get; set; }
    }

}
