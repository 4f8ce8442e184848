/*
 * One reward recipient, given by a nullable user_id and an email string, with integer points.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class RewardPair
    {
        public Guid? user_id { get; set; }
        public string email { get; set; }
        public int points { get; set; }
    }
}
