namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Wraps the research type routes of the service; every method only builds a request and hands
    /// it to the shared SDK, so errors and deserialisation are handled there, not here.
    /// </summary>
    public class ResearchTypeEndpoint : EndpointBase
    {
        /// <summary>
        /// Returns the list of research types.
        /// </summary>
        /// <param name="skip">Number of records to skip.</param>
        /// <param name="take">Number of records to return.</param>
        /// <param name="keyword">String to use for keyword matching in title.</param>
        /// <param name="order_by">Column to use for ordering.</param>
        /// <param name="descending">True to order in descending order, false for ascending order.</param>
        /// <param name="research_type_group_id">The research type group id.</param>
        /// <param name="research_type_kind_list">Comma-separated list of research type kinds to include in the result.</param>
        public Task<ListResult<ResearchType>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? research_type_group_id = null,
            string research_type_kind_list = null)
        {
            // The list filters go as query parameters on a GET; the group and kind filters default
            // to null, and with RestSharp a null value may still be sent as an empty parameter
            // rather than dropped.
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "researchtypes",
            };
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("research_type_group_id", research_type_group_id);
            // Passed through as one comma-separated string, so the caller must join the kind names
            // in the form the service expects; no splitting or checking happens here.
            request.AddParameter("research_type_kind_list", research_type_kind_list);
            return Sdk.ExecuteAsync<ListResult<ResearchType>>(request);
        }

        /// <summary>
        /// The endpoint keeps no state of its own beyond the SDK instance given here, so one
        /// instance can be shared by callers.
        /// </summary>
        public ResearchTypeEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Returns the specified researchtype.
        /// </summary>
        /// <param name="research_type_id"></param>
        public Task<ItemResult<ResearchTypeInfo>> GetResearchTypeAsync(Guid research_type_id)
        {
            // The {research_type_id} placeholder must match the name given to AddUrlSegment
            // exactly, or the braces are sent unreplaced.
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "researchtypes/{research_type_id}"
            };
            request.AddUrlSegment("research_type_id", research_type_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<ResearchTypeInfo>>(request);
        }

        /// <summary>
        /// Returns a list of research types assigned to a specified research type group.
        /// </summary>
        /// <param name="research_type_group_id"></param>
        /// <param name="skip">Number of records to skip.</param>
        /// <param name="take">Number of records to return.</param>
        /// <param name="order_by">Column to use for ordering.</param>
        /// <param name="descending">True to order in descending order, false for ascending order.</param>
        public Task<ListResult<ResearchTypeInfo>> GetResearchTypeByResearchTypeGroupAsync(
            Guid research_type_group_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            // Paging and ordering use the same skip, take, order_by and descending names as Find,
            // with the group carried in the path instead of the query.
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "researchtypes/by_researchtypegroup/{research_type_group_id}"
            };
            request.AddUrlSegment("research_type_group_id", research_type_group_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<ResearchTypeInfo>>(request);
        }

        /// <summary>
        /// Create a new researchtype.
        /// </summary>
        /// <param name="researchtype"></param>
        public Task<ItemResult<ResearchTypeInfo>> CreateResearchTypeAsync(ResearchTypeInfo researchtype)
        {
            RestRequestEx request = new RestRequestEx(Method.POST)
            {
                Resource = "researchtypes"
            };
            // The whole ResearchTypeInfo is serialised as the body; any id it carries is sent as
            // set by the caller.
            request.AddJsonBody(researchtype);
            return Sdk.ExecuteAsync<ItemResult<ResearchTypeInfo>>(request);
        }

        /// <summary>
        /// Updates an existing researchtype.
        /// </summary>
        /// <param name="research_type_id"></param>
        /// <param name="researchtype"></param>
        public Task<ItemResult<ResearchTypeInfo>> UpdateResearchTypeAsync(Guid research_type_id, ResearchTypeInfo researchtype)
        {
            // The id in the path names the record to change; the body is sent as given, so an id
            // inside it is not made to match the path here.
            RestRequestEx request = new RestRequestEx(Method.PUT)
            {
                Resource = "researchtypes/{research_type_id}"
            };
            request.AddUrlSegment("research_type_id", research_type_id.ToString());
            request.AddJsonBody(researchtype);
            return Sdk.ExecuteAsync<ItemResult<ResearchTypeInfo>>(request);
        }

        /// <summary>
        /// Deletes an existing researchtype.
        /// </summary>
        /// <param name="research_type_id"></param>
        public Task<ActionResult> DeleteResearchTypeAsync(Guid research_type_id)
        {
            // Returns a plain ActionResult with no item, so a caller wanting the removed record
            // must fetch it before deleting.
            RestRequestEx request = new RestRequestEx(Method.DELETE)
            {
                Resource = "researchtypes/{research_type_id}"
            };
            request.AddUrlSegment("research_type_id", research_type_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
