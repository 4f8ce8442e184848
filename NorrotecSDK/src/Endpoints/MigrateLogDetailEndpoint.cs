/*
 * Sends create, read, update, delete and list requests for migrate log detail records. Each method
 * builds a RestSharp request against a migratelogdetails path and fills any {…} placeholder by
 * name from a Guid. It adds query values or a JSON body, then returns the Task from
 * Sdk.ExecuteAsync without awaiting it. No state is kept between calls, so the methods can be used
 * in any order. Detail records can be filtered by migrate log through Find's optional
 * migrate_log_id or through the by_migratelog route.
 */
using Norrotec.SDK.Annotations;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    ///<summary>
    ///Vendor::MigrateLogDetailEndpoint based on EndpointBase
    ///</summary>
    public class MigrateLogDetailEndpoint : EndpointBase
    {

        public MigrateLogDetailEndpoint(NorrotecSDK api) : base(api){ }

        /// <summary>
        /// get_migrate_log_detail
        /// </summary>
        /// <param name="migrate_log_detail_id"></param>
        /// <returns></returns>
        public Task<ItemResult<MigrateLogDetailInfo>> GetMigrateLogDetailAsync(Guid migrate_log_detail_id)
        {
            // The id fills the {migrate_log_detail_id} placeholder by name. The same path is
            // reused by the update and delete methods, which differ only in HTTP verb.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "migratelogdetails/{migrate_log_detail_id}";
            request.AddUrlSegment("migrate_log_detail_id", migrate_log_detail_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<MigrateLogDetailInfo>>(request);
        }

        /// <summary>
        /// find_migrate_log_detail
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="keyword"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="migrate_log_id"></param>
        /// <returns></returns>
        public Task<ListResult<MigrateLogDetailInfo>> Find(int skip = default(int), int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? migrate_log_id = default(Guid?))
        {
            // Paging defaults are skip 0 and take 10, sent as given with no range check. keyword
            // and order_by default to empty strings, which this code still adds to the query.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "migratelogdetails";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // migrate_log_id is null by default and is added even then. Passing a value filters by
            // one migrate log; GetMigrateLogDetailByMigrateLogAsync does the same with the id
            // required in the path.
            request.AddParameter("migrate_log_id", migrate_log_id);
            return Sdk.ExecuteAsync<ListResult<MigrateLogDetailInfo>>(request);
        }

        /// <summary>
        /// get_migrate_log_detail_by_migratelog
        /// </summary>
        /// <param name="migrate_log_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <returns></returns>
        public Task<ListResult<MigrateLogDetailInfo>> GetMigrateLogDetailByMigrateLogAsync(Guid migrate_log_id, int skip = default(int), int take = 10, string order_by = "", bool descending = false)
        {
            // The migrate log id is mandatory here because it forms part of the path, while paging
            // stays in the query.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "migratelogdetails/by_migratelog/{migrate_log_id}";
            request.AddUrlSegment("migrate_log_id", migrate_log_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<MigrateLogDetailInfo>>(request);
        }

        /// <summary>
        /// create_migrate_log_detail
        /// </summary>
        /// <param name="migratelogdetail"></param>
        /// <returns></returns>
        public Task<ItemResult<MigrateLogDetailInfo>> CreateMigrateLogDetailAsync(MigrateLogDetailInfo migratelogdetail)
        {
            // A POST to the collection path whose body is the whole model serialised as JSON.
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "migratelogdetails";
            request.AddJsonBody(migratelogdetail);
            return Sdk.ExecuteAsync<ItemResult<MigrateLogDetailInfo>>(request);
        }

        /// <summary>
        /// update_migrate_log_detail
        /// </summary>
        /// <param name="migrate_log_detail_id"></param>
        /// <param name="migratelogdetail"></param>
        /// <returns></returns>
        public Task<ItemResult<MigrateLogDetailInfo>> UpdateMigrateLogDetailAsync(Guid migrate_log_detail_id, MigrateLogDetailInfo migratelogdetail)
        {
            // The id travels in the path and the model travels in the body. This code neither
            // copies the path id into the body nor compares the two, so whatever id the body holds
            // is sent unchanged.
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "migratelogdetails/{migrate_log_detail_id}";
            request.AddUrlSegment("migrate_log_detail_id", migrate_log_detail_id.ToString());
            request.AddJsonBody(migratelogdetail);
            return Sdk.ExecuteAsync<ItemResult<MigrateLogDetailInfo>>(request);
        }

        /// <summary>
        /// delete_migrate_log_detail
        /// </summary>
        /// <param name="migrate_log_detail_id"></param>
        /// <returns></returns>
        public Task<ActionResult> DeleteMigrateLogDetailAsync(Guid migrate_log_detail_id)
        {
            // DELETE carries no body and yields an ActionResult, not the removed record.
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "migratelogdetails/{migrate_log_detail_id}";
            request.AddUrlSegment("migrate_log_detail_id", migrate_log_detail_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
