namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using Norrotec.SDK.Models.Requests;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Tracker routes are brand scoped; most use the v2 prefix, but copy and folders do not, so
    /// those two paths must not be changed to match the others without the service.
    /// </summary>
    public class TrackerEndpoint : EndpointBase
    {
        #region Generated Endpoints

        public TrackerEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Returns the specified tracker.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="tracker_id"></param>
        public Task<ItemResult<Tracker>> GetTrackerAsync(Guid brand_id, Guid tracker_id)
        {
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "trackers/v2/{brand_id}/{tracker_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddUrlSegment("tracker_id", tracker_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Tracker>>(request);
        }

        /// <summary>
        /// Returns the list of trackers for the given brand.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="skip">Number of records to skip.</param>
        /// <param name="take">Number of records to return.</param>
        /// <param name="keyword">String to use for keyword matching.</param>
        /// <param name="order_by">Column to use for ordering.</param>
        /// <param name="descending">True to order in descending order, false for ascending order.</param>
        /// <param name="user_id_creator">If provided, will only return records created by the given user.</param>
        /// <param name="user_id_modifier">If provided, will only return records modified by the given user.</param>
        /// <param name="user_id_completer">If provided, will only return records completed by the given user.</param>
        /// <param name="cloned_from_tracker_id">If provided, will only return records cloned by the given tracker.</param>
        public Task<ListResult<Tracker>> Find(
            Guid brand_id,
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? user_id_creator = null,
            Guid? user_id_modifier = null,
            Guid? user_id_completer = null,
            Guid? cloned_from_tracker_id = null)
        {
            // The brand goes in the path and every optional filter is sent as a query parameter,
            // null ones included.
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "trackers/v2/{brand_id}",
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("user_id_creator", user_id_creator);
            request.AddParameter("user_id_modifier", user_id_modifier);
            request.AddParameter("user_id_completer", user_id_completer);
            // Filters trackers by the tracker they were cloned from, so passing a tracker id lists
            // its copies.
            request.AddParameter("cloned_from_tracker_id", cloned_from_tracker_id);
            return Sdk.ExecuteAsync<ListResult<Tracker>>(request);
        }

        /// <summary>
        /// Create a new tracker.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="tracker"></param>
        public Task<ItemResult<Tracker>> CreateTrackerAsync(Guid brand_id, Tracker tracker)
        {
            RestRequestEx request = new RestRequestEx(Method.POST)
            {
                Resource = "trackers/v2/{brand_id}"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(tracker);
            return Sdk.ExecuteAsync<ItemResult<Tracker>>(request);
        }

        /// <summary>
        /// Updates an existing tracker.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="tracker_id"></param>
        /// <param name="tracker"></param>
        public Task<ItemResult<Tracker>> UpdateTrackerAsync(Guid brand_id, Guid tracker_id, Tracker tracker)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT)
            {
                Resource = "trackers/v2/{brand_id}/{tracker_id}"
            };
            // AddUrlSegment is matched by name, so setting tracker_id before brand_id makes no
            // difference to the built path.
            request.AddUrlSegment("tracker_id", tracker_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(tracker);
            return Sdk.ExecuteAsync<ItemResult<Tracker>>(request);
        }

        /// <summary>
        /// Deletes an existing tracker.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="tracker_id"></param>
        public Task<ActionResult> DeleteTrackerAsync(Guid brand_id, Guid tracker_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE)
            {
                Resource = "trackers/v2/{brand_id}/{tracker_id}"
            };
            request.AddUrlSegment("tracker_id", tracker_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        #endregion

        #region Generated Extras

        /// <summary>
        /// Copy an existing tracker.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="tracker_id"></param>
        public Task<ItemResult<Tracker, string>> CopyTrackerAsync(Guid brand_id, Guid tracker_id)
        {
            // A POST with no body on the route without v2; the result type has a second type
            // argument of string, unlike the other item results here.
            RestRequestEx request = new RestRequestEx(Method.POST)
            {
                Resource = "trackers/{brand_id}/{tracker_id}/copy"
            };
            request.AddUrlSegment("tracker_id", tracker_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<Tracker, string>>(request);
        }

        /// <summary>
        /// Updates the folders a tracker is in.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="input"></param>
        public Task<ActionResult> UpdateFolders(Guid brand_id, TrackerFoldersInput input)
        {
            // The tracker whose folders change is named only inside the input, since the path
            // holds just the brand.
            RestRequestEx request = new RestRequestEx(Method.PUT)
            {
                Resource = "trackers/{brand_id}/folders"
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Updates the tags of a tracker.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="input"></param>
        public Task<ItemResult<Tracker>> UpdateTagsAsync(Guid brand_id, TrackerTagInput input)
        {
            // Uses POST, not PUT, although it changes an existing tracker, and returns the tracker
            // after the change.
            RestRequestEx request = new RestRequestEx(Method.POST)
            {
                Resource = "trackers/v2/{brand_id}/tags",
            };
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddJsonBody(input);
            return Sdk.ExecuteAsync<ItemResult<Tracker>>(request);
        }

        /// <summary>
        /// Completes an existing tracker.
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="tracker_id"></param>
        public Task<ActionResult> CompleteTrackerAsync(Guid brand_id, Guid tracker_id)
        {
            // A bodyless POST to the complete action; it returns only an ActionResult, so the
            // tracker's new state needs a separate fetch.
            RestRequestEx request = new RestRequestEx(Method.POST)
            {
                Resource = "trackers/v2/{brand_id}/{tracker_id}/complete"
            };
            request.AddUrlSegment("tracker_id", tracker_id.ToString());
            request.AddUrlSegment("brand_id", brand_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
        #endregion
    }
}
