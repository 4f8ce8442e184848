/*
 * Exposes brand topic covers over REST through typed async calls. It has no general search:
 * records are read by id or listed through path routes scoped by brand topic or by image asset.
 * Each method creates its own RestRequestEx, fills the braced segment by name, adds query values
 * or a JSON body, and returns the Task from Sdk.ExecuteAsync without awaiting it.
 */
using System;
using System.Threading.Tasks;
using RestSharp;


using Norrotec.SDK.Models;




namespace Norrotec.SDK.Endpoints
{
   public class BrandTopicCoverEndpoint : EndpointBase
   {
      /// <summary>
      /// Passes the NorrotecSDK instance on to EndpointBase.
      /// </summary>
      public BrandTopicCoverEndpoint(NorrotecSDK api) : base(api) { }

      public Task<ItemResult<BrandTopicCoverInfo>> GetBrandTopicCoverAsync(Guid brand_topic_cover_id)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandtopiccovers/{brand_topic_cover_id}";

         request.AddUrlSegment("brand_topic_cover_id", brand_topic_cover_id.ToString());

         return Sdk.ExecuteAsync<ItemResult<BrandTopicCoverInfo>>(request);
      }


      /// <summary>
      /// The brand topic id fills the path; skip, take, order_by and descending are added as query
      /// values even at their defaults of 0, 10, empty and false.
      /// </summary>
      public Task<ListResult<BrandTopicCoverInfo>> GetBrandTopicCoverByBrandTopicAsync(Guid brand_topic_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandtopiccovers/by_brandtopic/{brand_topic_id}";

         request.AddUrlSegment("brand_topic_id", brand_topic_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);

         return Sdk.ExecuteAsync<ListResult<BrandTopicCoverInfo>>(request);
      }


      /// <summary>
      /// The route segment is by_image, but the argument and placeholder are named asset_id, so the
      /// asset's Guid is the value placed in the path.
      /// </summary>
      public Task<ListResult<BrandTopicCoverInfo>> GetBrandTopicCoverByImageAsync(Guid asset_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandtopiccovers/by_image/{asset_id}";

         request.AddUrlSegment("asset_id", asset_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);

         return Sdk.ExecuteAsync<ListResult<BrandTopicCoverInfo>>(request);
      }



      /// <summary>
      /// POSTs the whole cover model as JSON to the collection root and reads back a single item.
      /// </summary>
      public Task<ItemResult<BrandTopicCoverInfo>> CreateBrandTopicCoverAsync(BrandTopicCoverInfo brandtopiccover)
      {
         var request = new RestRequestEx(Method.POST);
         request.Resource = "brandtopiccovers";

         request.AddJsonBody(brandtopiccover);

         return Sdk.ExecuteAsync<ItemResult<BrandTopicCoverInfo>>(request);
      }

      /// <summary>
      /// The path id is taken from the argument; the body is serialized from brandtopiccover as
      /// given.
      /// </summary>
      public Task<ItemResult<BrandTopicCoverInfo>> UpdateBrandTopicCoverAsync(Guid brand_topic_cover_id, BrandTopicCoverInfo brandtopiccover)
      {
         var request = new RestRequestEx(Method.PUT);
         request.Resource = "brandtopiccovers/{brand_topic_cover_id}";
         request.AddUrlSegment("brand_topic_cover_id", brand_topic_cover_id.ToString());

         request.AddJsonBody(brandtopiccover);

         return Sdk.ExecuteAsync<ItemResult<BrandTopicCoverInfo>>(request);
      }

      /// <summary>
      /// Sends no body; the record is named only by the path id.
      /// </summary>
      public Task<ActionResult> DeleteBrandTopicCoverAsync(Guid brand_topic_cover_id)
      {
         var request = new RestRequestEx(Method.DELETE);
         request.Resource = "brandtopiccovers/{brand_topic_cover_id}";

         request.AddUrlSegment("brand_topic_cover_id", brand_topic_cover_id.ToString());

         return Sdk.ExecuteAsync<ActionResult>(request);
      }

   }
}
