/*
 * Searches and manages age classifications. Two list calls, Find and FindForBrand, send paging,
 * sort and keyword values as request parameters and return a ListResult, while the id-based calls
 * get, create, update or delete a single AgeClassificationInfo. All calls go through the Sdk
 * member's ExecuteAsync, and none keeps state, so they may be mixed freely.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {
  public class AgeClassificationEndpoint : EndpointBase {
    /// <summary>
    /// With no arguments this asks for skip 0 and take 10, an empty keyword and order_by, and
    /// ascending order; for example, skip 20 with take 10 requests the ten items after the first
    /// twenty.
    /// </summary>
    public Task<ListResult<Norrotec.SDK.Models.AgeClassification>> Find(int skip=0,int take=10,string keyword="",string order_by="",bool descending=false,Norrotec.SDK.Models.AgeClassificationAccessLevel? age_classification_access_level=null,string age_classification_access_levels=null) {
      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "ageclassifications";

      request.AddParameter("skip",skip);
      request.AddParameter("take",take);
      request.AddParameter("order_by",order_by);
      request.AddParameter("descending",descending);
      request.AddParameter("keyword",keyword);
      // The access level can be given as a single nullable enum value and also as a string of
      // levels; both are always added, even when null.
      request.AddParameter("age_classification_access_level",age_classification_access_level);
      request.AddParameter("age_classification_access_levels",age_classification_access_levels);
      return this.Sdk.ExecuteAsync<ListResult<Norrotec.SDK.Models.AgeClassification>>(request);
    }



    /// <summary>
    /// Same paging and sorting as Find but scoped by brand in the path, and without the
    /// access-level filters.
    /// </summary>
    public Task<ListResult<Norrotec.SDK.Models.AgeClassification>> FindForBrand(System.Guid brand_id,int skip=0,int take=10,string keyword="",string order_by="",bool descending=false) {
      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "ageclassifications/for_brand/{brand_id}";

      request.AddUrlSegment("brand_id",brand_id.ToString());
      request.AddParameter("skip",skip);
      request.AddParameter("take",take);
      request.AddParameter("order_by",order_by);
      request.AddParameter("descending",descending);
      request.AddParameter("keyword",keyword);
      return this.Sdk.ExecuteAsync<ListResult<Norrotec.SDK.Models.AgeClassification>>(request);
    }


    public AgeClassificationEndpoint(NorrotecSDK api) : base(api) {

    }

    /// <summary>
    /// Returns the single AgeClassificationInfo whose id fills the path.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AgeClassificationInfo>> GetAgeClassificationAsync(System.Guid age_classification_id) {

      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "ageclassifications/{age_classification_id}";

      request.AddUrlSegment("age_classification_id",age_classification_id.ToString());

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AgeClassificationInfo>>(request);
    }

    /// <summary>
    /// No id goes in the URL; the classification to create travels entirely in the JSON body.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AgeClassificationInfo>> CreateAgeClassificationAsync(Norrotec.SDK.Models.AgeClassificationInfo ageclassification) {

      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "ageclassifications";

      request.AddJsonBody(ageclassification);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AgeClassificationInfo>>(request);
    }


    /// <summary>
    /// Sends the whole AgeClassificationInfo for the id in the path.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AgeClassificationInfo>> UpdateAgeClassificationAsync(System.Guid age_classification_id,Norrotec.SDK.Models.AgeClassificationInfo ageclassification) {

      RestRequestEx request = new RestRequestEx(Method.PUT);
      request.Resource = "ageclassifications/{age_classification_id}";

      request.AddUrlSegment("age_classification_id",age_classification_id.ToString());

      request.AddJsonBody(ageclassification);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AgeClassificationInfo>>(request);
    }


    public Task<ActionResult> DeleteAgeClassificationAsync(System.Guid age_classification_id) {

      RestRequestEx request = new RestRequestEx(Method.DELETE);
      request.Resource = "ageclassifications/{age_classification_id}";

      request.AddUrlSegment("age_classification_id",age_classification_id.ToString());

      return this.Sdk.ExecuteAsync<ActionResult>(request);
    }



  }
}
