/*
 * Exposes brand setting slots as typed async REST calls. Every method creates its own
 * RestRequestEx, so no request object is shared. It substitutes ids into the braced parts of the
 * resource template and either appends query parameters or serializes the model as JSON. Slots can
 * be searched with an optional brand filter or listed under one brand through a path route, and
 * single slots are read, created, replaced or deleted by id. Replies are deserialized by
 * Sdk.ExecuteAsync into the result wrapper named in each signature.
 */
using System;
using System.Threading.Tasks;
using RestSharp;


using Norrotec.SDK.Models;




namespace Norrotec.SDK.Endpoints
{
   public class BrandSettingSlotEndpoint : EndpointBase
   {
      /// <summary>
      /// Passes the NorrotecSDK instance on to EndpointBase, which the inherited Sdk member relies
      /// on.
      /// </summary>
      public BrandSettingSlotEndpoint(NorrotecSDK api) : base(api) { }

      public Task<ItemResult<BrandSettingSlotInfo>> GetBrandSettingSlotAsync(Guid brand_setting_slot_id)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandsettingslots/{brand_setting_slot_id}";

         request.AddUrlSegment("brand_setting_slot_id", brand_setting_slot_id.ToString());

         return Sdk.ExecuteAsync<ItemResult<BrandSettingSlotInfo>>(request);
      }


      /// <summary>
      /// The brand_id filter is optional here and travels as a query value next to keyword and the
      /// paging arguments, all of which are added even at their defaults.
      /// </summary>
      public Task<ListResult<BrandSettingSlotInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? brand_id = null)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandsettingslots";
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         request.AddParameter("keyword", keyword);
         request.AddParameter("brand_id", brand_id);

         return Sdk.ExecuteAsync<ListResult<BrandSettingSlotInfo>>(request);
      }



      /// <summary>
      /// The brand id is required and placed in the path, and keyword is not available on this
      /// route.
      /// </summary>
      public Task<ListResult<BrandSettingSlotInfo>> GetBrandSettingSlotByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandsettingslots/by_brand/{brand_id}";

         request.AddUrlSegment("brand_id", brand_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);

         return Sdk.ExecuteAsync<ListResult<BrandSettingSlotInfo>>(request);
      }



      /// <summary>
      /// POSTs to the collection root with the slot serialized as the JSON body; the reply is read
      /// as a single item.
      /// </summary>
      public Task<ItemResult<BrandSettingSlotInfo>> CreateBrandSettingSlotAsync(BrandSettingSlotInfo brandsettingslot)
      {
         var request = new RestRequestEx(Method.POST);
         request.Resource = "brandsettingslots";

         request.AddJsonBody(brandsettingslot);

         return Sdk.ExecuteAsync<ItemResult<BrandSettingSlotInfo>>(request);
      }

      /// <summary>
      /// The path id comes from the argument, not from the body object.
      /// </summary>
      public Task<ItemResult<BrandSettingSlotInfo>> UpdateBrandSettingSlotAsync(Guid brand_setting_slot_id, BrandSettingSlotInfo brandsettingslot)
      {
         var request = new RestRequestEx(Method.PUT);
         request.Resource = "brandsettingslots/{brand_setting_slot_id}";
         request.AddUrlSegment("brand_setting_slot_id", brand_setting_slot_id.ToString());

         request.AddJsonBody(brandsettingslot);

         return Sdk.ExecuteAsync<ItemResult<BrandSettingSlotInfo>>(request);
      }

      /// <summary>
      /// Returns an ActionResult rather than the deleted slot.
      /// </summary>
      public Task<ActionResult> DeleteBrandSettingSlotAsync(Guid brand_setting_slot_id)
      {
         var request = new RestRequestEx(Method.DELETE);
         request.Resource = "brandsettingslots/{brand_setting_slot_id}";

         request.AddUrlSegment("brand_setting_slot_id", brand_setting_slot_id.ToString());

         return Sdk.ExecuteAsync<ActionResult>(request);
      }

   }
}
