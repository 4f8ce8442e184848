/*
 * Callback signatures for looking up a user's addresses and for storing or fetching asset data.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    public delegate List<UserAddress> GetUserAddressesDelegate(Guid user_id);
    public delegate AssetData PersistAssetDelegate(Guid action_response_id, string raw_url, string expected_asset_id = "", string preferedDimensionName = "");
    public delegate AssetData RetrieveAssetDelegate(Guid? asset_id);
}
