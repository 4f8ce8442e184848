/*
 * Wraps brand setting templates with get, keyword search, create, replace and delete over REST. It
 * follows the same request-building steps as the sibling endpoints: template resource, named URL
 * segment, query or JSON body, then Sdk.ExecuteAsync. Unlike most of them, it has no path-scoped
 * listing by a parent id, and its search takes no Guid filter.
 */
using System;
using System.Threading.Tasks;
using RestSharp;


using Norrotec.SDK.Models;




namespace Norrotec.SDK.Endpoints
{
   public class BrandSettingTemplateEndpoint : EndpointBase
   {
      /// <summary>
      /// Passes the NorrotecSDK instance on to EndpointBase.
      /// </summary>
      public BrandSettingTemplateEndpoint(NorrotecSDK api) : base(api) { }

      public Task<ItemResult<BrandSettingTemplateInfo>> GetBrandSettingTemplateAsync(Guid brand_setting_template_id)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandsettingtemplates/{brand_setting_template_id}";

         request.AddUrlSegment("brand_setting_template_id", brand_setting_template_id.ToString());

         return Sdk.ExecuteAsync<ItemResult<BrandSettingTemplateInfo>>(request);
      }


      /// <summary>
      /// Sends only paging, ordering and keyword values; with the defaults that is skip=0, take=10,
      /// empty order_by and keyword, and descending=false.
      /// </summary>
      public Task<ListResult<BrandSettingTemplateInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
      {
         var request = new RestRequestEx(Method.GET);
         request.Resource = "brandsettingtemplates";
         request.AddParameter("skip", skip);
         request.AddParameter("take", take);
         request.AddParameter("order_by", order_by);
         request.AddParameter("descending", descending);
         request.AddParameter("keyword", keyword);

         return Sdk.ExecuteAsync<ListResult<BrandSettingTemplateInfo>>(request);
      }




      /// <summary>
      /// The template is serialized as the JSON body of a POST to the collection root.
      /// </summary>
      public Task<ItemResult<BrandSettingTemplateInfo>> CreateBrandSettingTemplateAsync(BrandSettingTemplateInfo brandsettingtemplate)
      {
         var request = new RestRequestEx(Method.POST);
         request.Resource = "brandsettingtemplates";

         request.AddJsonBody(brandsettingtemplate);

         return Sdk.ExecuteAsync<ItemResult<BrandSettingTemplateInfo>>(request);
      }

      /// <summary>
      /// The id argument alone selects the record in the path, and the body replaces it as
      /// serialized.
      /// </summary>
      public Task<ItemResult<BrandSettingTemplateInfo>> UpdateBrandSettingTemplateAsync(Guid brand_setting_template_id, BrandSettingTemplateInfo brandsettingtemplate)
      {
         var request = new RestRequestEx(Method.PUT);
         request.Resource = "brandsettingtemplates/{brand_setting_template_id}";
         request.AddUrlSegment("brand_setting_template_id", brand_setting_template_id.ToString());

         request.AddJsonBody(brandsettingtemplate);

         return Sdk.ExecuteAsync<ItemResult<BrandSettingTemplateInfo>>(request);
      }

      /// <summary>
      /// Sends no body and returns an ActionResult.
      /// </summary>
      public Task<ActionResult> DeleteBrandSettingTemplateAsync(Guid brand_setting_template_id)
      {
         var request = new RestRequestEx(Method.DELETE);
         request.Resource = "brandsettingtemplates/{brand_setting_template_id}";

         request.AddUrlSegment("brand_setting_template_id", brand_setting_template_id.ToString());

         return Sdk.ExecuteAsync<ActionResult>(request);
      }

   }
}
