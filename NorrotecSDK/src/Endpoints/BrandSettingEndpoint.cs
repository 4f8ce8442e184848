/*
 * Exposes brand settings over REST in the same pattern as the other endpoint classes. Each call
 * builds one RestRequestEx from a resource template, fills the braced id segment and adds query
 * values or a JSON body, then returns the Task from Sdk.ExecuteAsync without awaiting it. Settings
 * can be fetched by id, searched with an optional slot filter, listed per slot through a
 * path-scoped route, or created, replaced and deleted. No state is shared between calls.
 */
using System;
using System.Threading.Tasks;
using RestSharp;


using Norrotec.SDK.Models;




namespace Norrotec.SDK.Endpoints
{
   public class BrandSettingEndpoint : EndpointBase
   {
      /// <summary>
      /// Passes the NorrotecSDK instance on to EndpointBase; requests go out through Sdk.
      /// </summary>
      public BrandSettingEndpoint(NorrotecSDK api) : base(api) { }

      public Task<ItemResult<BrandSettingInfo>> GetBrandSettingAsync(Guid brand_setting_id)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandsettings/{brand_setting_id}";

         request.AddUrlSegment("brand_setting_id", brand_setting_id.ToString());

         return Sdk.ExecuteAsync<ItemResult<BrandSettingInfo>>(request);
      }


      /// <summary>
      /// The nullable brand_setting_slot_id is added with the paging, ordering and keyword values
      /// on every call, so a null filter is passed on to RestSharp rather than dropped here.
      /// </summary>
      public Task<ListResult<BrandSettingInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? brand_setting_slot_id = null)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandsettings";
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         request.AddParameter("keyword", keyword);
         request.AddParameter("brand_setting_slot_id", brand_setting_slot_id);

         return Sdk.ExecuteAsync<ListResult<BrandSettingInfo>>(request);
      }



      /// <summary>
      /// Puts the slot id in the path instead of the query; for example, take=25 and
      /// descending=true target brandsettings/by_brandsettingslot/ plus that id, with those two
      /// values in the query.
      /// </summary>
      public Task<ListResult<BrandSettingInfo>> GetBrandSettingByBrandSettingSlotAsync(Guid brand_setting_slot_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandsettings/by_brandsettingslot/{brand_setting_slot_id}";

         request.AddUrlSegment("brand_setting_slot_id", brand_setting_slot_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);

         return Sdk.ExecuteAsync<ListResult<BrandSettingInfo>>(request);
      }



      public Task<ItemResult<BrandSettingInfo>> CreateBrandSettingAsync(BrandSettingInfo brandsetting)
      {
         var request = new RestRequestEx(Method.POST);
         request.Resource = "brandsettings";

         request.AddJsonBody(brandsetting);

         return Sdk.ExecuteAsync<ItemResult<BrandSettingInfo>>(request);
      }

      /// <summary>
      /// The id argument fills the path segment; the body is serialized from brandsetting as given.
      /// </summary>
      public Task<ItemResult<BrandSettingInfo>> UpdateBrandSettingAsync(Guid brand_setting_id, BrandSettingInfo brandsetting)
      {
         var request = new RestRequestEx(Method.PUT);
         request.Resource = "brandsettings/{brand_setting_id}";
         request.AddUrlSegment("brand_setting_id", brand_setting_id.ToString());

         request.AddJsonBody(brandsetting);

         return Sdk.ExecuteAsync<ItemResult<BrandSettingInfo>>(request);
      }

      /// <summary>
      /// Sends no body; the record is named only by the path id.
      /// </summary>
      public Task<ActionResult> DeleteBrandSettingAsync(Guid brand_setting_id)
      {
         var request = new RestRequestEx(Method.DELETE);
         request.Resource = "brandsettings/{brand_setting_id}";

         request.AddUrlSegment("brand_setting_id", brand_setting_id.ToString());

         return Sdk.ExecuteAsync<ActionResult>(request);
      }

   }
}
