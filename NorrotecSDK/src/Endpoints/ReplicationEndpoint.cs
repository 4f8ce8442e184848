using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Replication Endpoint
    /// </summary>
    public class ReplicationEndpoint : EndpointBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="api"></param>
        public ReplicationEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Gets the index of replicatable tables
        /// </summary>
        /// <returns></returns>
        public Task<ListResult<ReplicatedEntity>> GetReplicationIndexAsync()
        {
            // The index call takes no body yet still goes out as a POST, so changing the verb
            // would change the request the server receives.
            var request = new RestRequest(Method.POST);
            request.Resource = "replication/get_index";
            return Sdk.ExecuteAsync<ListResult<ReplicatedEntity>>(request);
        }

        /// <summary>
        /// Gets data changed after an input date.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public Task<ItemResult<ReplicatedDataResponse>> GetReplicationDataAsync(ReplicationRequest input)
        {
            // The request object is sent as the JSON body, so its property names must match what
            // the server expects for get_data.
            var request = new RestRequest(Method.POST);
            request.Resource = "replication/get_data";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<ReplicatedDataResponse>>(request);
        }

        /// <summary>
        /// Gets count of data changed after an input date.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public Task<ItemResult<int>> GetReplicationCountAsync(ReplicationRequest input)
        {
            // This sends the same body as the data call and returns only a count, so both calls
            // can share one ReplicationRequest.
            var request = new RestRequest(Method.POST);
            request.Resource = "replication/get_data_count";
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<int>>(request);
        }
    }
}
