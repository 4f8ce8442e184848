/*
 * Turns the remote region resources into asynchronous calls. Every method builds a new
 * RestRequestEx, puts ids into named {placeholder} path segments, adds query values or a JSON
 * body, and returns the Task from Sdk.ExecuteAsync for the caller to await. Besides fetch, search,
 * create, update and delete over RegionInfo, it can set a region's priority through the path
 * alone. The second part lists regions from the for_default path, typed as Region. The class keeps
 * no state.
 */
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using RestSharp;
using System;

namespace Norrotec.SDK.Endpoints
{
    public partial class RegionEndpoint : EndpointBase
    {
        /// <summary>
        /// The client is handed to EndpointBase; each request below is executed through Sdk.
        /// </summary>
        public RegionEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns a region.
        /// </summary>
        public Task<ItemResult<RegionInfo>> GetRegionAsync(System.Guid region_id)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "regions/{region_id}";

          _path.AddUrlSegment("region_id", region_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<RegionInfo>>(_path);
        }

        /// <summary>
        /// Returns regions.
        /// </summary>
        public Task<ListResult<RegionInfo>> Find(int skip=0, int take=10, string keyword="", string order_by="", bool descending=false, System.Guid? region_classification_id = null)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "regions";

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);

            _path.AddParameter("keyword", keyword);
            // region_classification_id is an optional filter. When left null it is still passed to
            // AddParameter, along with every other default.
            _path.AddParameter("region_classification_id", region_classification_id);

            return Sdk.ExecuteAsync<ListResult<RegionInfo>>(_path);
        }

        /// <summary>
        /// Returns regions in a region classification.
        /// </summary>
        public Task<ListResult<RegionInfo>> GetRegionByRegionClassificationAsync(System.Guid region_classification_id, int skip=0, int take=10, string order_by="", bool descending=false)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "regions/by_regionclassification/{region_classification_id}";

          // The classification id moves into the path here, and no keyword is sent.
          _path.AddUrlSegment("region_classification_id", region_classification_id.ToString());

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);


            return Sdk.ExecuteAsync<ListResult<RegionInfo>>(_path);
        }

        /// <summary>
        /// Creates a region.
        /// </summary>
        public Task<ItemResult<RegionInfo>> CreateRegionAsync(Norrotec.SDK.Models.RegionInfo region)
        {

          var _path = new RestRequestEx(Method.POST);
          _path.Resource = "regions";


            _path.AddJsonBody(region);
            return Sdk.ExecuteAsync<ItemResult<RegionInfo>>(_path);
        }

        /// <summary>
        /// Updates a region.
        /// </summary>
        public Task<ItemResult<RegionInfo>> UpdateRegionAsync(System.Guid region_id, Norrotec.SDK.Models.RegionInfo region)
        {

          var _path = new RestRequestEx(Method.PUT);
          _path.Resource = "regions/{region_id}";

          // The path id and any id in the body model are sent as given and not compared here.
          _path.AddUrlSegment("region_id", region_id.ToString());

            _path.AddJsonBody(region);
            return Sdk.ExecuteAsync<ItemResult<RegionInfo>>(_path);
        }

        /// <summary>
        /// Updates a region priority.
        /// </summary>
        public Task<ActionResult> UpdateRegionPriorityAsync(System.Guid region_id, int priority)
        {

          // Priority is set by a POST with no body, since both values live in the path: region R
          // with priority 3 becomes regions/R/update_priority/3.
          var _path = new RestRequestEx(Method.POST);
          _path.Resource = "regions/{region_id}/update_priority/{priority}";

          _path.AddUrlSegment("region_id", region_id.ToString());
          // No range check is made, so zero or a negative priority is written into the path
          // unchanged.
          _path.AddUrlSegment("priority", priority.ToString());

            return Sdk.ExecuteAsync<ActionResult>(_path);
        }

        /// <summary>
        /// Deletes a region.
        /// </summary>
        public Task<ActionResult> DeleteRegionAsync(System.Guid region_id)
        {

          var _path = new RestRequestEx(Method.DELETE);
          _path.Resource = "regions/{region_id}";

          // Only the path id is sent; the result is an ActionResult rather than the region.
          _path.AddUrlSegment("region_id", region_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(_path);
        }
    }

    public partial class RegionEndpoint 
    {
        /// <summary>
        /// Returns regions in the default region classification for this group.
        /// </summary>
        public Task<ListResult<Region>> ForDefault(int skip=0, int take=10, string keyword="", string order_by="", bool descending=false)
        {

          // No classification id is passed, because the for_default path takes none. Paging, sort
          // and keyword values are still sent at their defaults when omitted.
          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "regions/for_default";

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);

            _path.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Region>>(_path);
        }
    }
}
