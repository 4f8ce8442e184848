/*
 * Manages age groups through two route families: brand-scoped v2 routes that create custom groups
 * and list a brand's groups for one classification, and unscoped routes for single-group CRUD,
 * search, listing by classification and priority changes. Each method builds its own request,
 * fills path placeholders by name, adds query values or a JSON body as needed, and returns the Sdk
 * member's ExecuteAsync Task.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {
  public class AgeGroupEndpoint : EndpointBase {
    /// <summary>
    /// Posts a CustomAgeGroupsRequest under the brand and reads back a CustomAgeGroupsResponse,
    /// both from the Quotas models rather than AgeGroupInfo.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.Quotas.CustomAgeGroupsResponse>> CreateCustomAsync(System.Guid brand_id,Norrotec.SDK.Models.Quotas.CustomAgeGroupsRequest input) {
      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "agegroups/v2/{brand_id}/create_custom";

      request.AddUrlSegment("brand_id",brand_id.ToString());

      request.AddJsonBody(input);
      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.Quotas.CustomAgeGroupsResponse>>(request);
    }


    /// <summary>
    /// Unlike the other list calls here, order_by defaults to "min_age" rather than empty, so
    /// results come sorted by that field unless the caller overrides it.
    /// </summary>
    public Task<ListResult<Norrotec.SDK.Models.AgeGroup>> GetForBrandAsync(System.Guid brand_id,System.Guid age_classification_id,int skip=0,int take=10,string order_by="min_age",bool descending=false) {

      RestRequestEx request = new RestRequestEx(Method.GET);
      // Both the brand and the classification are path segments, so neither may be left out.
      request.Resource = "agegroups/v2/{brand_id}/{age_classification_id}";

      request.AddUrlSegment("brand_id",brand_id.ToString());
      request.AddUrlSegment("age_classification_id",age_classification_id.ToString());

      request.AddParameter("skip",skip);
      request.AddParameter("take",take);
      request.AddParameter("order_by",order_by);
      request.AddParameter("descending",descending);
      return this.Sdk.ExecuteAsync<ListResult<Norrotec.SDK.Models.AgeGroup>>(request);
    }


    public AgeGroupEndpoint(NorrotecSDK api) : base(api) {

    }

    public Task<ItemResult<Norrotec.SDK.Models.AgeGroupInfo>> GetAgeGroupAsync(System.Guid age_group_id) {

      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "agegroups/{age_group_id}";

      request.AddUrlSegment("age_group_id",age_group_id.ToString());

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AgeGroupInfo>>(request);
    }


    /// <summary>
    /// The optional age_classification_id narrows the search; it is added as a parameter even when
    /// null.
    /// </summary>
    public Task<ListResult<Norrotec.SDK.Models.AgeGroupInfo>> Find(int skip=0,int take=10,string keyword="",string order_by="",bool descending=false,System.Guid? age_classification_id=null) {
      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "agegroups";

      request.AddParameter("skip",skip);
      request.AddParameter("take",take);
      request.AddParameter("order_by",order_by);
      request.AddParameter("descending",descending);
      request.AddParameter("keyword",keyword);
      request.AddParameter("age_classification_id",age_classification_id);
      return this.Sdk.ExecuteAsync<ListResult<Norrotec.SDK.Models.AgeGroupInfo>>(request);
    }



    /// <summary>
    /// Lists groups of one classification without a brand, with the classification id in the path
    /// instead of as a filter.
    /// </summary>
    public Task<ListResult<Norrotec.SDK.Models.AgeGroupInfo>> GetAgeGroupByAgeClassificationAsync(System.Guid age_classification_id,int skip=0,int take=10,string order_by="",bool descending=false) {

      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "agegroups/by_ageclassification/{age_classification_id}";

      request.AddUrlSegment("age_classification_id",age_classification_id.ToString());

      request.AddParameter("skip",skip);
      request.AddParameter("take",take);
      request.AddParameter("order_by",order_by);
      request.AddParameter("descending",descending);
      return this.Sdk.ExecuteAsync<ListResult<Norrotec.SDK.Models.AgeGroupInfo>>(request);
    }



    public Task<ItemResult<Norrotec.SDK.Models.AgeGroupInfo>> CreateAgeGroupAsync(Norrotec.SDK.Models.AgeGroupInfo agegroup) {

      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "agegroups";


      request.AddJsonBody(agegroup);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AgeGroupInfo>>(request);
    }


    public Task<ItemResult<Norrotec.SDK.Models.AgeGroupInfo>> UpdateAgeGroupAsync(System.Guid age_group_id,Norrotec.SDK.Models.AgeGroupInfo agegroup) {

      RestRequestEx request = new RestRequestEx(Method.PUT);
      request.Resource = "agegroups/{age_group_id}";

      request.AddUrlSegment("age_group_id",age_group_id.ToString());

      request.AddJsonBody(agegroup);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AgeGroupInfo>>(request);
    }


    /// <summary>
    /// The priority is part of the path rather than a body; for example, priority 3 produces
    /// ".../update_priority/3".
    /// </summary>
    public Task<ActionResult> UpdateAgeGroupPriorityAsync(System.Guid age_group_id,int priority) {

      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "agegroups/{age_group_id}/update_priority/{priority}";

      request.AddUrlSegment("age_group_id",age_group_id.ToString());
      request.AddUrlSegment("priority",priority.ToString());

      return this.Sdk.ExecuteAsync<ActionResult>(request);
    }


    /// <summary>
    /// Removes one group by id and returns an ActionResult.
    /// </summary>
    public Task<ActionResult> DeleteAgeGroupAsync(System.Guid age_group_id) {

      RestRequestEx request = new RestRequestEx(Method.DELETE);
      request.Resource = "agegroups/{age_group_id}";

      request.AddUrlSegment("age_group_id",age_group_id.ToString());

      return this.Sdk.ExecuteAsync<ActionResult>(request);
    }



  }
}
