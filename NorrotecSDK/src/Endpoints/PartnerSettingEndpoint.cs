using System;
using RestSharp;
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using Norrotec.SDK.Enums.V1;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// PartnerSetting 
    /// </summary>
    public class PartnerSettingEndpoint : EndpointBase
    { 
        /// <summary>
        /// Partner settings are listed per partner and otherwise handled by their own id.
        /// </summary>
        public PartnerSettingEndpoint(NorrotecSDK api) : base(api) { }

        #region Calls

        /// <summary>
        /// Gets an existing partner setting
        /// </summary>
        /// <param name="partner_setting_id">The partner setting id</param>
        public Task<ItemResult<PartnerSettingInfo>> GetPartnerSettingAsync(System.Guid partner_setting_id)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "partnersettings/{partner_setting_id}";
            // The setting id alone selects the record; the partner is not part of this path.
            request.AddUrlSegment("partner_setting_id", partner_setting_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<PartnerSettingInfo>>(request);
        }

        /// <summary>
        /// Gets a list of existing partner settings
        /// </summary>
        /// <param name="partner_id">The partner id</param>
        /// <param name="skip">How many records to skip</param>
        /// <param name="take">How many records to take</param>
        /// <param name="order_by">What properties to order by</param>
        /// <param name="descending">Descending or ascending order</param>
        public Task<ListResult<PartnerSettingInfo>> GetPartnerSettingByPartnerAsync(System.Guid partner_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "partnersettings/by_partner/{partner_id}";
            // The partner id in the path limits the listing to that partner's settings.
            request.AddUrlSegment("partner_id", partner_id.ToString());
            
            // Offset paging: skip 10 with take 10 returns the second page of ten.
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            
            return Sdk.ExecuteAsync<ListResult<PartnerSettingInfo>>(request);
        }

        /// <summary>
        /// Creates a new partner setting
        /// </summary>
        /// <param name="partnersetting">The partnersetting object</param>
        public Task<ItemResult<PartnerSettingInfo>> CreatePartnerSettingAsync(PartnerSettingInfo partnersetting)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "partnersettings";
            
            // The setting is sent as its full serialized JSON.
            request.AddJsonBody(partnersetting);
            
            return Sdk.ExecuteAsync<ItemResult<PartnerSettingInfo>>(request);
        }

        /// <summary>
        /// Updates a new partner setting
        /// </summary>
        /// <param name="partner_setting_id">Partner setting id</param>
        /// <param name="partnersetting">The partnersetting object</param>
        public Task<ItemResult<PartnerSettingInfo>> UpdatePartnerSettingAsync(System.Guid partner_setting_id, PartnerSettingInfo partnersetting)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "partnersettings/{partner_setting_id}";
            // The path id picks the setting to replace with the body.
            request.AddUrlSegment("partner_setting_id", partner_setting_id.ToString());
            
            request.AddJsonBody(partnersetting);
            
            return Sdk.ExecuteAsync<ItemResult<PartnerSettingInfo>>(request);
        }

        /// <summary>
        /// Deletes a partner setting
        /// </summary>
        /// <param name="partner_setting_id">The partner setting id</param>
        public Task<ActionResult> DeletePartnerSettingAsync(System.Guid partner_setting_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "partnersettings/{partner_setting_id}";
            request.AddUrlSegment("partner_setting_id", partner_setting_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        #endregion

    }
}
