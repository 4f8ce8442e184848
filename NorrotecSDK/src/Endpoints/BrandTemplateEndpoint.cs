/*
 * Exposes brand template records, which carry a brand id and a template id, through typed async
 * REST calls. Find accepts both ids as optional query filters. Two path-scoped routes list by a
 * single required id, one for brand and one for template. Single records are read, created,
 * replaced and deleted by their own id. Every method builds a fresh RestRequestEx from a resource
 * template and hands it to Sdk.ExecuteAsync, whose Task is returned without awaiting.
 */
using System;
using System.Threading.Tasks;
using RestSharp;


using Norrotec.SDK.Models;




namespace Norrotec.SDK.Endpoints
{
   public class BrandTemplateEndpoint : EndpointBase
   {
      /// <summary>
      /// Passes the NorrotecSDK instance on to EndpointBase.
      /// </summary>
      public BrandTemplateEndpoint(NorrotecSDK api) : base(api) { }

      public Task<ItemResult<BrandTemplateInfo>> GetBrandTemplateAsync(Guid brand_template_id)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandtemplates/{brand_template_id}";

         request.AddUrlSegment("brand_template_id", brand_template_id.ToString());

         return Sdk.ExecuteAsync<ItemResult<BrandTemplateInfo>>(request);
      }


      /// <summary>
      /// Both Guid filters, plus keyword and the paging and ordering values, are added on every
      /// call, even when null or empty, leaving it to the server to decide what an unset value
      /// means.
      /// </summary>
      public Task<ListResult<BrandTemplateInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? brand_id = null, Guid? template_id = null)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandtemplates";
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         request.AddParameter("keyword", keyword);
         request.AddParameter("brand_id", brand_id);
         request.AddParameter("template_id", template_id);

         return Sdk.ExecuteAsync<ListResult<BrandTemplateInfo>>(request);
      }



      /// <summary>
      /// The brand id moves into the path as by_brand/{brand_id}, and only paging and ordering stay
      /// in the query.
      /// </summary>
      public Task<ListResult<BrandTemplateInfo>> GetBrandTemplateByBrandAsync(Guid brand_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandtemplates/by_brand/{brand_id}";

         request.AddUrlSegment("brand_id", brand_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);

         return Sdk.ExecuteAsync<ListResult<BrandTemplateInfo>>(request);
      }


      /// <summary>
      /// Mirrors the brand route but is scoped by template id through by_template/{template_id}.
      /// </summary>
      public Task<ListResult<BrandTemplateInfo>> GetBrandTemplateByTemplateAsync(Guid template_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandtemplates/by_template/{template_id}";

         request.AddUrlSegment("template_id", template_id.ToString());
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);

         return Sdk.ExecuteAsync<ListResult<BrandTemplateInfo>>(request);
      }



      /// <summary>
      /// The model is serialized as the JSON body of a POST to the collection root.
      /// </summary>
      public Task<ItemResult<BrandTemplateInfo>> CreateBrandTemplateAsync(BrandTemplateInfo brandtemplate)
      {
         var request = new RestRequestEx(Method.POST);
         request.Resource = "brandtemplates";

         request.AddJsonBody(brandtemplate);

         return Sdk.ExecuteAsync<ItemResult<BrandTemplateInfo>>(request);
      }

      /// <summary>
      /// Only the id argument sets the path; the body is sent as given.
      /// </summary>
      public Task<ItemResult<BrandTemplateInfo>> UpdateBrandTemplateAsync(Guid brand_template_id, BrandTemplateInfo brandtemplate)
      {
         var request = new RestRequestEx(Method.PUT);
         request.Resource = "brandtemplates/{brand_template_id}";
         request.AddUrlSegment("brand_template_id", brand_template_id.ToString());

         request.AddJsonBody(brandtemplate);

         return Sdk.ExecuteAsync<ItemResult<BrandTemplateInfo>>(request);
      }

      /// <summary>
      /// Sends no body and returns an ActionResult instead of the deleted record.
      /// </summary>
      public Task<ActionResult> DeleteBrandTemplateAsync(Guid brand_template_id)
      {
         var request = new RestRequestEx(Method.DELETE);
         request.Resource = "brandtemplates/{brand_template_id}";

         request.AddUrlSegment("brand_template_id", brand_template_id.ToString());

         return Sdk.ExecuteAsync<ActionResult>(request);
      }

   }
}
