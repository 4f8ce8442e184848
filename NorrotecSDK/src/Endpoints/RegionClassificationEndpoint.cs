/*
 * Maps the region classification resources onto asynchronous calls. Each method creates its own
 * RestRequestEx, sets a relative path, substitutes Guid ids into named {placeholder} segments, and
 * adds query values or a JSON body. It then returns the unawaited Task from Sdk.ExecuteAsync.
 * Single-item calls use RegionClassificationInfo, while both list calls return
 * RegionClassification. No fields are kept between calls.
 */
using System.Threading.Tasks;
using Norrotec.SDK.Models;
using RestSharp;
using System;

namespace Norrotec.SDK.Endpoints
{
    public partial class RegionClassificationEndpoint : EndpointBase
    {
        /// <summary>
        /// The client is handed to EndpointBase; each request below is executed through Sdk.
        /// </summary>
        public RegionClassificationEndpoint(NorrotecSDK api) : base(api)
        {
        }

        /// <summary>
        /// Returns a regionclassification.
        /// </summary>
        public Task<ItemResult<RegionClassificationInfo>> GetRegionClassificationAsync(System.Guid region_classification_id)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "regionclassifications/{region_classification_id}";

          _path.AddUrlSegment("region_classification_id", region_classification_id.ToString());

            return Sdk.ExecuteAsync<ItemResult<RegionClassificationInfo>>(_path);
        }

        /// <summary>
        /// Returns region classifications.
        /// </summary>
        public Task<ListResult<RegionClassification>> Find(int skip=0, int take=10, string keyword="", string order_by="", bool descending=false, Norrotec.SDK.Models.RegionClassificationAccessLevel? region_classification_access_level = null)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "regionclassifications";

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);

            _path.AddParameter("keyword", keyword);
            // The access level filter is a nullable enum and, like every value here, is added even
            // when left null. How an enum or null is rendered depends on RestRequestEx, not on
            // this method.
            _path.AddParameter("region_classification_access_level", region_classification_access_level);

            return Sdk.ExecuteAsync<ListResult<RegionClassification>>(_path);
        }

        /// <summary>
        /// Creates a regionclassification.
        /// </summary>
        public Task<ItemResult<RegionClassificationInfo>> CreateRegionClassificationAsync(Norrotec.SDK.Models.RegionClassificationInfo regionclassification)
        {

          var _path = new RestRequestEx(Method.POST);
          _path.Resource = "regionclassifications";


            // The model is sent as the JSON body of a POST to the collection path, with no id in
            // the URL.
            _path.AddJsonBody(regionclassification);
            return Sdk.ExecuteAsync<ItemResult<RegionClassificationInfo>>(_path);
        }

        /// <summary>
        /// Updates a regionclassification.
        /// </summary>
        public Task<ItemResult<RegionClassificationInfo>> UpdateRegionClassificationAsync(System.Guid region_classification_id, Norrotec.SDK.Models.RegionClassificationInfo regionclassification)
        {

          var _path = new RestRequestEx(Method.PUT);
          _path.Resource = "regionclassifications/{region_classification_id}";

          // Only the path id selects the record; an id inside the body model is not checked
          // against it here.
          _path.AddUrlSegment("region_classification_id", region_classification_id.ToString());

            _path.AddJsonBody(regionclassification);
            return Sdk.ExecuteAsync<ItemResult<RegionClassificationInfo>>(_path);
        }

        /// <summary>
        /// Deletes a regionclassification.
        /// </summary>
        public Task<ActionResult> DeleteRegionClassificationAsync(System.Guid region_classification_id)
        {

          var _path = new RestRequestEx(Method.DELETE);
          _path.Resource = "regionclassifications/{region_classification_id}";

          // DELETE carries no body and yields an ActionResult, not the deleted item.
          _path.AddUrlSegment("region_classification_id", region_classification_id.ToString());

            return Sdk.ExecuteAsync<ActionResult>(_path);
        }


        /// <summary>
        /// Lists classifications scoped to one brand. The brand id fills the path, while skip,
        /// take, order_by, descending and keyword go as parameters. When omitted, these are sent as
        /// 0, 10, empty, false and empty.
        /// </summary>
        public Task<ListResult<RegionClassification>> FindForBrand(System.Guid brand_id, int skip=0, int take=10, string keyword="", string order_by="", bool descending=false)
        {

          var _path = new RestRequestEx(Method.GET);
          _path.Resource = "regionclassifications/for_brand/{brand_id}";

          _path.AddUrlSegment("brand_id", brand_id.ToString());

            _path.AddParameter("skip", skip);
            _path.AddParameter("take", take);
            _path.AddParameter("order_by", order_by);
            _path.AddParameter("descending", descending);

            _path.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<RegionClassification>>(_path);
        }
    }
}
