namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Mirrors ResearchTypeEndpoint for groups: same paging parameter names and the same create,
    /// update and delete shape.
    /// </summary>
    public class ResearchTypeGroupEndpoint : EndpointBase
    {
        public ResearchTypeGroupEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Returns the detail of a researchtype group.
        /// </summary>
        /// <param name="research_type_group_id"></param>
        public Task<ItemResult<ResearchTypeGroupInfo>> GetResearchTypeGroupAsync(Guid research_type_group_id)
        {
            // The Guid is formatted with ToString(), the default hyphenated form, before it goes
            // into the path.
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "researchtypegroups/{research_type_group_id}"
            };
            request.AddUrlSegment("research_type_group_id", research_type_group_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<ResearchTypeGroupInfo>>(request);
        }

        /// <summary>
        /// Returns the list of researchtype groups.
        /// </summary>
        /// <param name="skip">Number of records to skip.</param>
        /// <param name="take">Number of records to return.</param>
        /// <param name="keyword">String to use for keyword matching.</param>
        /// <param name="order_by">Column to use for ordering.</param>
        /// <param name="descending">True to order in descending order, false for ascending order.</param>
        public Task<ListResult<ResearchTypeGroupInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false)
        {
            // All five query parameters are always sent, including an empty keyword and order_by,
            // which the service receives as given.
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "researchtypegroups",
            };
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<ResearchTypeGroupInfo>>(request);
        }

        /// <summary>
        /// Create a new researchtype group.
        /// </summary>
        /// <param name="researchtypegroup"></param>
        public Task<ItemResult<ResearchTypeGroupInfo>> CreateResearchTypeGroupAsync(ResearchTypeGroupInfo researchtypegroup)
        {
            RestRequestEx request = new RestRequestEx(Method.POST)
            {
                Resource = "researchtypegroups"
            };
            // The group is sent whole as JSON; the returned ItemResult carries the record as the
            // service stored it.
            request.AddJsonBody(researchtypegroup);
            return Sdk.ExecuteAsync<ItemResult<ResearchTypeGroupInfo>>(request);
        }

        /// <summary>
        /// Updates an existing researchtype group.
        /// </summary>
        /// <param name="research_type_group_id"></param>
        /// <param name="researchtypegroup"></param>
        public Task<ItemResult<ResearchTypeGroupInfo>> UpdateResearchTypeGroupAsync(Guid research_type_group_id, ResearchTypeGroupInfo researchtypegroup)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT)
            {
                Resource = "researchtypegroups/{research_type_group_id}"
            };
            // The path id and the body are independent; changing one without the other targets the
            // record named in the path.
            request.AddUrlSegment("research_type_group_id", research_type_group_id.ToString());
            request.AddJsonBody(researchtypegroup);
            return Sdk.ExecuteAsync<ItemResult<ResearchTypeGroupInfo>>(request);
        }

        /// <summary>
        /// Deletes an existing researchtype group.
        /// </summary>
        /// <param name="research_type_group_id"></param>
        public Task<ActionResult> DeleteResearchTypeGroupAsync(Guid research_type_group_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE)
            {
                Resource = "researchtypegroups/{research_type_group_id}"
            };
            // Deletion is addressed only by id and returns just an ActionResult.
            request.AddUrlSegment("research_type_group_id", research_type_group_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
