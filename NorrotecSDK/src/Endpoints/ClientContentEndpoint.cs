/*
 * Wraps the clientcontents resource in five calls: get one item by id, page through items with a
 * keyword, and create, update and delete an item. Each builds one request, fills a path
 * placeholder, query values or a JSON body, and returns the Sdk.ExecuteAsync task unawaited,
 * reading single records as ItemResult, pages as ListResult and deletes as ActionResult.
 */
using RestSharp;
using Norrotec.SDK.Models;
using RestSharp.Extensions;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class ClientContentEndpoint : EndpointBase
    {
        /// <summary>
        /// Hands the NorrotecSDK to EndpointBase; the inherited Sdk sends every request below.
        /// </summary>
        public ClientContentEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Retrieve a clientcontent object.
        /// </summary>
        /// <param name="client_content_id">Identifier for the ClientContent</param>
        /// <returns>Client Content Info</returns>
        public Task<ItemResult<ClientContentInfo>> GetClientContentAsync(Guid client_content_id)
        {
            var request = new RestRequestEx();
            request.Resource = "clientcontents/{client_content_id}";
            // The segment name must match the braces in Resource, and the Guid is written in its
            // default hyphenated form.
            request.AddUrlSegment("client_content_id", client_content_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<ClientContentInfo>>(request);
        }

        /// <summary>
        /// Retrieve a list of clientcontents
        /// </summary>
        /// <param name="skip">Number of records to skip</param>
        /// <param name="take">Number of records to take</param>
        /// <param name="order_by">Order by column</param>
        /// <param name="descending">Descending/Ascending</param>
        /// <returns>Client Content Info</returns>
        public Task<ListResult<ClientContentInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            // With the defaults this asks for the first ten records; skip=10, take=10 asks for the
            // next ten, and keyword, though third in the signature, is added last.
            var request = new RestRequestEx();
            request.Resource = "clientcontents";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<ClientContentInfo>>(request);
        }

        public Task<ItemResult<ClientContentInfo>> CreateClientContentAsync(ClientContentInfo clientcontent)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "clientcontents";
            // The whole ClientContentInfo is serialized into the JSON body of the POST.
            request.AddJsonBody(clientcontent);
            return Sdk.ExecuteAsync<ItemResult<ClientContentInfo>>(request);
        }

        public Task<ItemResult<ClientContentInfo>> UpdateClientContentAsync(Guid client_content_id, ClientContentInfo clientcontent)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "clientcontents/{client_content_id}";
            // The path id chooses the record to update; the body only carries the new values.
            request.AddUrlSegment("client_content_id", client_content_id.ToString());
            request.AddJsonBody(clientcontent);
            return Sdk.ExecuteAsync<ItemResult<ClientContentInfo>>(request);
        }

        public Task<ActionResult> DeleteClientContentAsync(Guid client_content_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "clientcontents/{client_content_id}";
            // Only the path id is sent; the reply is an ActionResult rather than the deleted
            // content.
            request.AddUrlSegment("client_content_id", client_content_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
