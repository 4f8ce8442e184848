/*
 * Reads and maintains allotment utilization records. Several list calls share skip, take, order_by
 * and descending parameters: a brand-scoped time-window query, a general Find with optional
 * allotment and operator filters, and two listings keyed by a path id. The remaining calls get,
 * create, update, re-sequence or delete one record by id. Every call builds a new request and
 * returns the Task from the Sdk member's ExecuteAsync.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints {
  public class AllotmentUtilizationEndpoint : EndpointBase {
    /// <summary>
    /// Both window bounds are optional; by their names, the start is included and the end excluded,
    /// so a window from one midnight to the next covers exactly one day.
    /// </summary>
    public Task<ListResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>> FindWithin(System.Guid brand_id,System.DateTime? start_utc_inclusive=null,System.DateTime? end_utc_exclusive=null,int skip=0,int take=10,string order_by="",bool descending=false,string keyword="") {

      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "allotmentutilizations/within/{brand_id}";

      request.AddUrlSegment("brand_id",brand_id.ToString());
      // The DateTime values are formatted in the invariant culture. Their Kind is not changed here,
      // so callers should supply UTC values to match the parameter names.
      request.AddParameter("start_utc_inclusive",start_utc_inclusive?.ToString(System.Globalization.CultureInfo.InvariantCulture));
      // A null bound stays null through the ?. operator instead of being formatted.
      request.AddParameter("end_utc_exclusive",end_utc_exclusive?.ToString(System.Globalization.CultureInfo.InvariantCulture));
      request.AddParameter("skip",skip);
      request.AddParameter("take",take);
      request.AddParameter("order_by",order_by);
      request.AddParameter("descending",descending);
      request.AddParameter("keyword",keyword);
      return this.Sdk.ExecuteAsync<ListResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>>(request);
    }


    public AllotmentUtilizationEndpoint(NorrotecSDK api) : base(api) {

    }

    public Task<ItemResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>> GetAllotmentUtilizationAsync(System.Guid allotment_utilization_id) {

      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "allotmentutilizations/{allotment_utilization_id}";

      request.AddUrlSegment("allotment_utilization_id",allotment_utilization_id.ToString());

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>>(request);
    }


    /// <summary>
    /// Either filter can be left null to search without it; both are still added as parameters.
    /// </summary>
    public Task<ListResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>> Find(int skip=0,int take=10,string keyword="",string order_by="",bool descending=false,System.Guid? transaction_consumption_allotment_id=null,System.Guid? user_id_operator=null) {
      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "allotmentutilizations";

      request.AddParameter("skip",skip);
      request.AddParameter("take",take);
      request.AddParameter("order_by",order_by);
      request.AddParameter("descending",descending);
      request.AddParameter("keyword",keyword);
      request.AddParameter("transaction_consumption_allotment_id",transaction_consumption_allotment_id);
      request.AddParameter("user_id_operator",user_id_operator);
      return this.Sdk.ExecuteAsync<ListResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>>(request);
    }



    /// <summary>
    /// Lists utilizations of one allotment, which goes in the path rather than as a Find filter.
    /// </summary>
    public Task<ListResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>> GetAllotmentUtilizationByTransactionConsumptionAllotmentAsync(System.Guid transaction_consumption_allotment_id,int skip=0,int take=10,string order_by="",bool descending=false) {
      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "allotmentutilizations/by_transactionconsumptionallotment/{transaction_consumption_allotment_id}";

      request.AddUrlSegment("transaction_consumption_allotment_id",transaction_consumption_allotment_id.ToString());

      request.AddParameter("skip",skip);
      request.AddParameter("take",take);
      request.AddParameter("order_by",order_by);
      request.AddParameter("descending",descending);
      return this.Sdk.ExecuteAsync<ListResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>>(request);
    }



    /// <summary>
    /// The operator's user id is placed in the {user_id} segment; note the route parameter name
    /// differs from the user_id_operator filter used by Find.
    /// </summary>
    public Task<ListResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>> GetAllotmentUtilizationByOperatorAsync(System.Guid user_id,int skip=0,int take=10,string order_by="",bool descending=false) {
      RestRequestEx request = new RestRequestEx(Method.GET);
      request.Resource = "allotmentutilizations/by_operator/{user_id}";

      request.AddUrlSegment("user_id",user_id.ToString());

      request.AddParameter("skip",skip);
      request.AddParameter("take",take);
      request.AddParameter("order_by",order_by);
      request.AddParameter("descending",descending);
      return this.Sdk.ExecuteAsync<ListResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>>(request);
    }



    /// <summary>
    /// Creates a record from the JSON body alone, with no id in the URL.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>> CreateAllotmentUtilizationAsync(Norrotec.SDK.Models.AllotmentUtilizationInfo allotmentutilization) {

      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "allotmentutilizations";


      request.AddJsonBody(allotmentutilization);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>>(request);
    }


    /// <summary>
    /// The whole AllotmentUtilizationInfo is sent for the record named in the path.
    /// </summary>
    public Task<ItemResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>> UpdateAllotmentUtilizationAsync(System.Guid allotment_utilization_id,Norrotec.SDK.Models.AllotmentUtilizationInfo allotmentutilization) {

      RestRequestEx request = new RestRequestEx(Method.PUT);
      request.Resource = "allotmentutilizations/{allotment_utilization_id}";

      request.AddUrlSegment("allotment_utilization_id",allotment_utilization_id.ToString());

      request.AddJsonBody(allotmentutilization);

      return this.Sdk.ExecuteAsync<ItemResult<Norrotec.SDK.Models.AllotmentUtilizationInfo>>(request);
    }


    /// <summary>
    /// Although the route says update_sequence, the value comes from the priority argument and is
    /// written into the {priority} segment.
    /// </summary>
    public Task<ActionResult> UpdateAllotmentUtilizationSequenceAsync(System.Guid allotment_utilization_id,int priority) {

      RestRequestEx request = new RestRequestEx(Method.POST);
      request.Resource = "allotmentutilizations/{allotment_utilization_id}/update_sequence/{priority}";

      request.AddUrlSegment("allotment_utilization_id",allotment_utilization_id.ToString());
      // int.ToString() turns, for example, 2 into "2", which replaces {priority} in the path.
      request.AddUrlSegment("priority",priority.ToString());

      return this.Sdk.ExecuteAsync<ActionResult>(request);
    }


    /// <summary>
    /// Deletes one record by id and returns an ActionResult with no item.
    /// </summary>
    public Task<ActionResult> DeleteAllotmentUtilizationAsync(System.Guid allotment_utilization_id) {

      RestRequestEx request = new RestRequestEx(Method.DELETE);
      request.Resource = "allotmentutilizations/{allotment_utilization_id}";

      request.AddUrlSegment("allotment_utilization_id",allotment_utilization_id.ToString());

      return this.Sdk.ExecuteAsync<ActionResult>(request);
    }



  }
}
