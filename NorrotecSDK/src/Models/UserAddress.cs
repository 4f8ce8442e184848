/*
 * Adds shipping_normalized_utc, which UserAddressInfo's switches already type and sort.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class UserAddress : UserAddressInfo
    {

        public virtual DateTime? shipping_normalized_utc { get; set; }

    }
}
