/*
 * Names a brand cluster by Guid with an email and an optional user_id that stays null when absent.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class BrandClusterInviteInput
    {
        public Guid brand_cluster_id { get; set; }
        public string email { get; set; }
        public Guid? user_id { get; set; }
    }
}
