using RestSharp;
using RestSharp.Deserializers;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Missions;
using Norrotec.SDK.Models.Payments;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using Norrotec.SDK.Models.Results;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
  // posted

  /// <summary>
  /// Additional endpoints: 
  ///
  /// Get   - actionlistentities/{brand_id}/search
  /// </summary>
  public class ActionListEntityEndpoint : EndpointBase
  {
    /// <summary>
    /// Wraps the list-search endpoint for action list entities.
    /// </summary>
    public ActionListEntityEndpoint(NorrotecSDK api) : base(api)
    { }

    /// <summary>
    /// Searches action lists. 
    /// </summary>
    /// <param name="brand_id">
    /// The ID of the brand.
    ///
    /// </param>
    /// <param name="action_list_entity_status_list">
    /// Filters results by statuses.
    /// 
    /// Parameters are delimited by commas.
    ///
    /// </param>
    /// <param name="keyword">
    /// Filters action lists by probabilistic search - anything that has part of keyword in action list entity name will be included.
    ///
    /// </param>
    /// <param name="skip">
    /// Brings the response back by the page number.
    ///
    /// Skip 0     Skip 1  Skip 2
    /// Result 1  Result 11 Result 21
    /// Result 2  Result 12 Result 22
    /// Result 3  Result 13 Result 23
    /// Result 4  Result 14 Result 24
    /// Result 5  Result 15 Result 25
    /// Result 6  Result 16 Result 26
    /// Result 7  Result 17 Result 27
    /// Result 8  Result 18 Result 28
    /// Result 9  Result 19 Result 29
    /// Result 10 Result 20 Result 30
    ///
    /// </param>
    /// <param name="order_by">
    /// Fields that the results will be sorted on.
    ///
    /// Example fields: action_list_entity_id, created_utc, 
    /// 
    /// Multiple fields delimited by commas can also be used to sort.
    ///
    /// </param>
    /// <param name="descending">
    /// Results will either be sorted in descending alphabetical order or 
    /// ascending alphabetical order based on the fields used in 
    /// the `orderBy` parameter.
    ///
    /// </param>
    /// <param name="user_id_creators">
    /// Returns only templates for the inputted user ids.
    ///
    /// Parameters are delimited by commas.
    ///
    /// </param>
    /// <param name="brand_tag_id_list">
    /// Returns only templates with one of the brand tags.
    ///
    /// Parameters are delimited by commas.
    ///
    /// </param>
    /// <param name="cint_country_id">
    /// Optional. Only returns templates that belong to the country.
    ///
    /// </param>
    /// <param name="action_list_entity_kind_list">
    /// Filters action lists by action list kinds.
    /// 
    /// Parameters are delimited by commas.
    ///
    /// </param>
    public Task<ListResult<Norrotec.SDK.Models.ActionListEntity>> SearchAsync(System.Guid brand_id, string action_list_entity_status_list = null, string keyword = "", int skip = 0, int take = 10, string order_by = "", bool descending = true, string user_id_creators = null, string brand_tag_id_list = null, System.Guid? cint_country_id = default(System.Guid?), string action_list_entity_kind_list = null, string brand_folder_id_list = null, string research_type_id_list = null)
    {
      // Every parameter is added even when null or empty; the server treats empty values as no
      // filter.
      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "actionlistentities/{brand_id}/search";
      // brand_id goes into the path, not the query string.
      request.AddUrlSegment("brand_id", brand_id.ToString());
      request.AddParameter("action_list_entity_status_list", action_list_entity_status_list);
      request.AddParameter("keyword", keyword);
      // skip counts pages of size take, not rows. With skip=2 and take=10 this returns results 21
      // to 30.
      request.AddParameter("skip", skip);
      request.AddParameter("take", take);
      request.AddParameter("order_by", order_by);
      request.AddParameter("descending", descending);
      request.AddParameter("user_id_creators", user_id_creators);
      request.AddParameter("brand_tag_id_list", brand_tag_id_list);
      // A nullable Guid; with the default null, no country filter is applied.
      request.AddParameter("cint_country_id", cint_country_id);
      request.AddParameter("action_list_entity_kind_list", action_list_entity_kind_list);
      request.AddParameter("brand_folder_id_list", brand_folder_id_list);
      request.AddParameter("research_type_id_list", research_type_id_list);
      return this.Sdk.ExecuteAsync<ListResult<Norrotec.SDK.Models.ActionListEntity>>(request);
    } // Search
  } // ActionListEntityEndpoint
} // namespace
