/*
 * Brand tags are nested under a brand: every route starts with brandtags/v2/{brand_id}, so every
 * method, including the search, needs the brand id. Each call builds a new RestRequestEx, fills
 * the named segments, adds query values or a JSON body and returns the Task from Sdk.ExecuteAsync
 * unawaited.
 */
using System;
using System.Threading.Tasks;
using RestSharp;


using Norrotec.SDK.Models;




namespace Norrotec.SDK.Endpoints
{
   public class BrandTagEndpoint : EndpointBase
   {
      public BrandTagEndpoint(NorrotecSDK api) : base(api) { }

      /// <summary>
      /// Both Guids fill separate braced segments, giving a path of brandtags/v2/ followed by the
      /// brand id, a slash and the tag id.
      /// </summary>
      public Task<ItemResult<BrandTagInfo>> GetBrandTagAsync(Guid brand_id, Guid brand_tag_id)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandtags/v2/{brand_id}/{brand_tag_id}";

         request.AddUrlSegment("brand_id", brand_id.ToString());
         request.AddUrlSegment("brand_tag_id", brand_tag_id.ToString());

         return Sdk.ExecuteAsync<ItemResult<BrandTagInfo>>(request);
      }


      /// <summary>
      /// Unlike the other Find methods, this one has brand_id as a required first parameter that
      /// goes into the path; user_id_creator is an optional query filter.
      /// </summary>
      public Task<ListResult<BrandTagInfo>> Find(Guid brand_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? user_id_creator = null)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandtags/v2/{brand_id}";
         request.AddUrlSegment("brand_id", brand_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         request.AddParameter("keyword", keyword);
         request.AddParameter("user_id_creator", user_id_creator);

         return Sdk.ExecuteAsync<ListResult<BrandTagInfo>>(request);
      }




      /// <summary>
      /// POSTs to the brand's own collection route, so the brand comes from the argument and not
      /// from the body.
      /// </summary>
      public Task<ItemResult<BrandTagInfo>> CreateBrandTagAsync(Guid brand_id, BrandTagInfo brandtag)
      {
         var request = new RestRequestEx(Method.POST);
         request.Resource = "brandtags/v2/{brand_id}";
         request.AddUrlSegment("brand_id", brand_id.ToString());

         request.AddJsonBody(brandtag);

         return Sdk.ExecuteAsync<ItemResult<BrandTagInfo>>(request);
      }

      public Task<ItemResult<BrandTagInfo>> UpdateBrandTagAsync(Guid brand_id, Guid brand_tag_id, BrandTagInfo brandtag)
      {
         var request = new RestRequestEx(Method.PUT);
         request.Resource = "brandtags/v2/{brand_id}/{brand_tag_id}";
         // Segments are replaced by name, so adding the tag id before the brand id still yields
         // the same path.
         request.AddUrlSegment("brand_tag_id", brand_tag_id.ToString());
         request.AddUrlSegment("brand_id", brand_id.ToString());

         request.AddJsonBody(brandtag);

         return Sdk.ExecuteAsync<ItemResult<BrandTagInfo>>(request);
      }

      public Task<ActionResult> DeleteBrandTagAsync(Guid brand_id, Guid brand_tag_id)
      {
         var request = new RestRequestEx(Method.DELETE);
         request.Resource = "brandtags/v2/{brand_id}/{brand_tag_id}";

         // Also fills the segments by name, in the same order as the update.
         request.AddUrlSegment("brand_tag_id", brand_tag_id.ToString());
         request.AddUrlSegment("brand_id", brand_id.ToString());

         return Sdk.ExecuteAsync<ActionResult>(request);
      }

   }
}
