/*
 * Exposes the tracks REST resource as typed asynchronous calls. Each call builds one RestRequestEx
 * from a verb, a resource template, path tokens, and query values or a JSON body, then returns the
 * task from Sdk.ExecuteAsync without awaiting it. Reads return an ItemResult or ListResult of
 * TrackInfo, while priority changes and deletes return an ActionResult. No state is kept between
 * calls.
 */
using System;
using System.Threading.Tasks;

using Norrotec.SDK.Models;

using RestSharp;
using Norrotec.SDK.Models.Requests;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// UpdateTrackPriorityAsync carries the priority in the path rather than in a body. For
    /// priority 3 the resource becomes tracks/&lt;track guid&gt;/update_priority/3, sent as a POST.
    /// Find pages with skip and take, which default to 0 and 10, and passes keyword, order_by and
    /// descending as named query values.
    /// </summary>
    public class TrackEndpoint : EndpointBase
    {
        /// <summary>
        /// Hands the SDK instance to EndpointBase; every method here sends its request through Sdk.
        /// </summary>
        public TrackEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// HTTP GET tracks/{track_id}
        /// </summary>
        public Task<ItemResult<TrackInfo>> GetTrackAsync(Guid track_id)
            => Sdk.ExecuteAsync<ItemResult<TrackInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "tracks/{track_id}"
            }
            .AddUrlSegment("track_id", track_id.ToString())
            );

        /// <summary>
        /// HTTP GET tracks
        /// </summary>
        public Task<ListResult<TrackInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false)
            => Sdk.ExecuteAsync<ListResult<TrackInfo>>(new RestRequestEx(Method.GET)
            {
                Resource = "tracks"
            }
            .AddParameter("skip", skip)
            .AddParameter("take", take)
            .AddParameter("order_by", order_by)
            .AddParameter("descending", descending)
            .AddParameter("keyword", keyword)
            );

        /// <summary>
        /// HTTP POST tracks
        /// </summary>
        public Task<ItemResult<TrackInfo>> CreateTrackAsync(TrackInfo track)
            => Sdk.ExecuteAsync<ItemResult<TrackInfo>>(new RestRequestEx(Method.POST)
            {
                Resource = "tracks"
            }
            .AddJsonBody(track)
            );

        /// <summary>
        /// HTTP PUT tracks/{track_id}
        /// </summary>
        public Task<ItemResult<TrackInfo>> UpdateTrackAsync(Guid track_id, TrackInfo track)
            => Sdk.ExecuteAsync<ItemResult<TrackInfo>>(new RestRequestEx(Method.PUT)
            {
                Resource = "tracks/{track_id}"
            }
            .AddUrlSegment("track_id", track_id.ToString())
            .AddJsonBody(track)
            );

        /// <summary>
        /// HTTP POST tracks/{track_id}/update_priority/{priority}
        /// </summary>
        public Task<ActionResult> UpdateTrackPriorityAsync(Guid track_id, int priority)
            => Sdk.ExecuteAsync<ActionResult>(new RestRequestEx(Method.POST)
            {
                Resource = "tracks/{track_id}/update_priority/{priority}"
            }
            .AddUrlSegment("track_id", track_id.ToString())
            .AddUrlSegment("priority", priority.ToString())
            );

        /// <summary>
        /// HTTP DELETE tracks/{track_id}
        /// </summary>
        public Task<ActionResult> DeleteTrackAsync(Guid track_id)
            => Sdk.ExecuteAsync<ActionResult>(new RestRequestEx(Method.DELETE)
            {
                Resource = "tracks/{track_id}"
            }
            .AddUrlSegment("track_id", track_id.ToString())
            );

    }
}
