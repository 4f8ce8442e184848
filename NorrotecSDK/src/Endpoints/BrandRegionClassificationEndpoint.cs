/*
 * Exposes the brand-region-classification REST resource as typed async calls. Each method builds a
 * fresh RestRequestEx with an HTTP verb and a resource template, then fills the template's braced
 * placeholders by name through AddUrlSegment. It adds query parameters or a JSON body and passes
 * the request to Sdk.ExecuteAsync, which sends it and deserializes the reply into ItemResult,
 * ListResult or ActionResult. No state is kept between calls, so the methods can run in any order,
 * and each Task is returned without being awaited here.
 */
using System;
using System.Threading.Tasks;
using RestSharp;


using Norrotec.SDK.Models;




namespace Norrotec.SDK.Endpoints
{
   public class BrandRegionClassificationEndpoint : EndpointBase
   {
      /// <summary>
      /// Passes the NorrotecSDK instance on to EndpointBase; the methods hold no client of their
      /// own and send everything through Sdk.
      /// </summary>
      public BrandRegionClassificationEndpoint(NorrotecSDK api) : base(api) { }

      /// <summary>
      /// The Guid goes into the path in its default hyphenated 36-character form, so the request
      /// targets brandregionclassifications/ followed by that text.
      /// </summary>
      public Task<ItemResult<BrandRegionClassificationInfo>> GetBrandRegionClassificationAsync(Guid brand_region_classification_id)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandregionclassifications/{brand_region_classification_id}";

         request.AddUrlSegment("brand_region_classification_id", brand_region_classification_id.ToString());

         return Sdk.ExecuteAsync<ItemResult<BrandRegionClassificationInfo>>(request);
      }


      /// <summary>
      /// Every argument is forwarded as a query parameter, including empty keyword and order_by
      /// strings and unset filters, so defaults and filtering are left to the server. With all
      /// defaults the call carries skip=0, take=10 and descending=false, and the two Guid filters
      /// can be combined in one call.
      /// </summary>
      public Task<ListResult<BrandRegionClassificationInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? brand_id = null, Guid? region_classification_id = null)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandregionclassifications";
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         request.AddParameter("keyword", keyword);
         request.AddParameter("brand_id", brand_id);
         request.AddParameter("region_classification_id", region_classification_id);

         return Sdk.ExecuteAsync<ListResult<BrandRegionClassificationInfo>>(request);
      }



      /// <summary>
      /// Does the same listing as Find, but the brand id is fixed in the path instead of being an
      /// optional query filter, and there is no keyword.
      /// </summary>
      public Task<ListResult<BrandRegionClassificationInfo>> GetBrandRegionClassificationByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandregionclassifications/by_brand/{brand_id}";

         request.AddUrlSegment("brand_id", brand_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);

         return Sdk.ExecuteAsync<ListResult<BrandRegionClassificationInfo>>(request);
      }


      /// <summary>
      /// Listing scoped to one region classification through the path; only paging and ordering
      /// travel in the query.
      /// </summary>
      public Task<ListResult<BrandRegionClassificationInfo>> GetBrandRegionClassificationByRegionClassificationAsync(Guid region_classification_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandregionclassifications/by_regionclassification/{region_classification_id}";

         request.AddUrlSegment("region_classification_id", region_classification_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);

         return Sdk.ExecuteAsync<ListResult<BrandRegionClassificationInfo>>(request);
      }



      /// <summary>
      /// POSTs the whole object as the JSON body to the collection root, and the reply is
      /// deserialized as a single item.
      /// </summary>
      public Task<ItemResult<BrandRegionClassificationInfo>> CreateBrandRegionClassificationAsync(BrandRegionClassificationInfo brandregionclassification)
      {
         var request = new RestRequestEx(Method.POST);
         request.Resource = "brandregionclassifications";

         request.AddJsonBody(brandregionclassification);

         return Sdk.ExecuteAsync<ItemResult<BrandRegionClassificationInfo>>(request);
      }

      /// <summary>
      /// Only the id argument chooses the path segment; the body is serialized from the object as
      /// given, whatever id it may carry.
      /// </summary>
      public Task<ItemResult<BrandRegionClassificationInfo>> UpdateBrandRegionClassificationAsync(Guid brand_region_classification_id, BrandRegionClassificationInfo brandregionclassification)
      {
         var request = new RestRequestEx(Method.PUT);
         request.Resource = "brandregionclassifications/{brand_region_classification_id}";
         request.AddUrlSegment("brand_region_classification_id", brand_region_classification_id.ToString());

         request.AddJsonBody(brandregionclassification);

         return Sdk.ExecuteAsync<ItemResult<BrandRegionClassificationInfo>>(request);
      }

      /// <summary>
      /// Sends no body, names the record only by its path id, and returns an ActionResult rather
      /// than the removed item.
      /// </summary>
      public Task<ActionResult> DeleteBrandRegionClassificationAsync(Guid brand_region_classification_id)
      {
         var request = new RestRequestEx(Method.DELETE);
         request.Resource = "brandregionclassifications/{brand_region_classification_id}";

         request.AddUrlSegment("brand_region_classification_id", brand_region_classification_id.ToString());

         return Sdk.ExecuteAsync<ActionResult>(request);
      }

   }
}
