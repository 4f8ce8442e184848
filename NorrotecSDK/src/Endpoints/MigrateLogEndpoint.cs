/*
 * Sends list, lookup, create, update, delete and reset requests for migrate log records under the
 * migratelogs path. Each method builds one RestSharp request and fills any {…} placeholder by name
 * from a Guid. It adds query values or a JSON body and returns the Task from Sdk.ExecuteAsync
 * without awaiting it. Logs can be looked up by brand, target server or source server, either
 * through Find's optional filters or through dedicated path routes. The class holds no state, so
 * calls need no particular order.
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
    ///Vendor::MigrateLogEndpoint based on EndpointBase
    ///</summary>
    public class MigrateLogEndpoint : EndpointBase
    {

        /// <summary>
        /// reset
        /// </summary>
        /// <param name="migrate_log_id"></param>
        /// <returns></returns>
        public Task<ItemResult<MigrateLog>> ResetAsync(Guid migrate_log_id)
        {
            // Reset is a POST with no body, so the id in the path is its only input. Its result is
            // typed ItemResult<MigrateLog>, while Get, Create and Update here return
            // MigrateLogInfo, so callers of this method read a different model.
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "migratelogs/reset/{migrate_log_id}";
            request.AddUrlSegment("migrate_log_id", migrate_log_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<MigrateLog>>(request);
        }
        /// <summary>
        /// Only passes the NorrotecSDK instance to EndpointBase; no fields are set in this class.
        /// </summary>
        public MigrateLogEndpoint(NorrotecSDK api) : base(api){ }

        /// <summary>
        /// get_migrate_log
        /// </summary>
        /// <param name="migrate_log_id"></param>
        /// <returns></returns>
        public Task<ItemResult<MigrateLogInfo>> GetMigrateLogAsync(Guid migrate_log_id)
        {
            // The id fills {migrate_log_id} by name. Update and delete reuse this exact path with
            // a different verb.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "migratelogs/{migrate_log_id}";
            request.AddUrlSegment("migrate_log_id", migrate_log_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<MigrateLogInfo>>(request);
        }

        /// <summary>
        /// find_migrate_log
        /// </summary>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="keyword"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <param name="brand_id"></param>
        /// <param name="server_id_target"></param>
        /// <param name="server_id_source"></param>
        /// <returns></returns>
        public Task<ListResult<MigrateLogInfo>> Find(int skip = default(int), int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? brand_id = default(Guid?), Guid? server_id_target = default(Guid?), Guid? server_id_source = default(Guid?))
        {
            // Find has three nullable filters: brand_id, server_id_target and server_id_source.
            // All of them default to null and are added to the query even when unset. Their query
            // names keep the target and source apart, unlike the path routes below.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "migratelogs";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            // The filter names here must match the server's query names exactly. For example,
            // server_id_target is spelled differently from the {server_id} placeholder used by the
            // path routes.
            request.AddParameter("brand_id", brand_id);
            request.AddParameter("server_id_target", server_id_target);
            request.AddParameter("server_id_source", server_id_source);
            return Sdk.ExecuteAsync<ListResult<MigrateLogInfo>>(request);
        }

        /// <summary>
        /// get_migrate_log_by_brand
        /// </summary>
        /// <param name="brand_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <returns></returns>
        public Task<ListResult<MigrateLogInfo>> GetMigrateLogByBrandAsync(Guid brand_id, int skip = default(int), int take = 10, string order_by = "", bool descending = false)
        {
            // The brand id is required in the path, while paging stays in the query with defaults
            // skip 0 and take 10.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "migratelogs/by_brand/{brand_id}";
            request.AddUrlSegment("brand_id", brand_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<MigrateLogInfo>>(request);
        }

        /// <summary>
        /// get_migrate_log_by_server_target
        /// </summary>
        /// <param name="server_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <returns></returns>
        public Task<ListResult<MigrateLogInfo>> GetMigrateLogByServerTargetAsync(Guid server_id, int skip = default(int), int take = 10, string order_by = "", bool descending = false)
        {
            // The target and source lookups share the placeholder name server_id. Only the fixed
            // word by_servertarget or by_serversource tells them apart, so swapping these literals
            // would swap which server role is queried.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "migratelogs/by_servertarget/{server_id}";
            request.AddUrlSegment("server_id", server_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<MigrateLogInfo>>(request);
        }

        /// <summary>
        /// get_migrate_log_by_server_source
        /// </summary>
        /// <param name="server_id"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="order_by"></param>
        /// <param name="descending"></param>
        /// <returns></returns>
        public Task<ListResult<MigrateLogInfo>> GetMigrateLogByServerSourceAsync(Guid server_id, int skip = default(int), int take = 10, string order_by = "", bool descending = false)
        {
            // Same request as the target lookup, except for the by_serversource route word.
            RestRequestEx request = new RestRequestEx(Method.GET);
            request.Resource = "migratelogs/by_serversource/{server_id}";
            request.AddUrlSegment("server_id", server_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<MigrateLogInfo>>(request);
        }

        /// <summary>
        /// create_migrate_log
        /// </summary>
        /// <param name="migratelog"></param>
        /// <returns></returns>
        public Task<ItemResult<MigrateLogInfo>> CreateMigrateLogAsync(MigrateLogInfo migratelog)
        {
            // A POST to the collection path with the full MigrateLogInfo serialised as JSON; the
            // created record comes back typed as an ItemResult.
            RestRequestEx request = new RestRequestEx(Method.POST);
            request.Resource = "migratelogs";
            request.AddJsonBody(migratelog);
            return Sdk.ExecuteAsync<ItemResult<MigrateLogInfo>>(request);
        }

        /// <summary>
        /// update_migrate_log
        /// </summary>
        /// <param name="migrate_log_id"></param>
        /// <param name="migratelog"></param>
        /// <returns></returns>
        public Task<ItemResult<MigrateLogInfo>> UpdateMigrateLogAsync(Guid migrate_log_id, MigrateLogInfo migratelog)
        {
            // The path id and the body are set independently. Any id inside the body is sent as it
            // is, with no comparison against migrate_log_id.
            RestRequestEx request = new RestRequestEx(Method.PUT);
            request.Resource = "migratelogs/{migrate_log_id}";
            request.AddUrlSegment("migrate_log_id", migrate_log_id.ToString());
            request.AddJsonBody(migratelog);
            return Sdk.ExecuteAsync<ItemResult<MigrateLogInfo>>(request);
        }

        /// <summary>
        /// delete_migrate_log
        /// </summary>
        /// <param name="migrate_log_id"></param>
        /// <returns></returns>
        public Task<ActionResult> DeleteMigrateLogAsync(Guid migrate_log_id)
        {
            // DELETE sends only the path id and yields an ActionResult.
            RestRequestEx request = new RestRequestEx(Method.DELETE);
            request.Resource = "migratelogs/{migrate_log_id}";
            request.AddUrlSegment("migrate_log_id", migrate_log_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
