/*
 * Wraps the computingdevices resource: get one device, page through devices with a keyword,
 * create, update and delete a device, and set a device's priority. Each method builds one request,
 * fills path segments, query values or a JSON body, and returns the task from Sdk.ExecuteAsync
 * without awaiting it. Single records are read as ItemResult, pages as ListResult, and the
 * priority and delete calls return only an ActionResult.
 */
using RestSharp;
using Norrotec.SDK.Models;
using RestSharp.Extensions;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    public class ComputingDeviceEndpoint : EndpointBase
    {
        /// <summary>
        /// Passes the NorrotecSDK to EndpointBase, whose Sdk executes every request built below.
        /// </summary>
        public ComputingDeviceEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Retrieve a computingdevice object.
        /// </summary>
        /// <param name="computing_device_id">Identifier for the ComputingDevice</param>
        /// <returns>Computing Device Info</returns>
        public Task<ItemResult<ComputingDeviceInfo>> GetComputingDeviceAsync(Guid computing_device_id)
        {
            var request = new RestRequestEx();
            request.Resource = "computingdevices/{computing_device_id}";
            // The name must match the braces in Resource; the Guid appears in its default
            // hyphenated form.
            request.AddUrlSegment("computing_device_id", computing_device_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<ComputingDeviceInfo>>(request);
        }

        /// <summary>
        /// Retrieve a list of computingdevices
        /// </summary>
        /// <param name="skip">Number of records to skip</param>
        /// <param name="take">Number of records to take</param>
        /// <param name="order_by">Order by column</param>
        /// <param name="descending">Descending/Ascending</param>
        /// <returns>Computing Device Info</returns>
        public Task<ListResult<ComputingDeviceInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            // skip and take page the list: the defaults ask for records one to ten, and skip=30,
            // take=10 asks for the fourth page of ten.
            var request = new RestRequestEx();
            request.Resource = "computingdevices";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            return Sdk.ExecuteAsync<ListResult<ComputingDeviceInfo>>(request);
        }

        public Task<ItemResult<ComputingDeviceInfo>> CreateComputingDeviceAsync(ComputingDeviceInfo computingdevice)
        {
            var request = new RestRequestEx(Method.POST);
            request.Resource = "computingdevices";
            // The full ComputingDeviceInfo is the JSON body, and the reply is read as
            // ItemResult<ComputingDeviceInfo>.
            request.AddJsonBody(computingdevice);
            return Sdk.ExecuteAsync<ItemResult<ComputingDeviceInfo>>(request);
        }

        public Task<ItemResult<ComputingDeviceInfo>> UpdateComputingDeviceAsync(Guid computing_device_id, ComputingDeviceInfo computingdevice)
        {
            var request = new RestRequestEx(Method.PUT);
            request.Resource = "computingdevices/{computing_device_id}";
            // This path id, not any id in the body, selects the device that is updated.
            request.AddUrlSegment("computing_device_id", computing_device_id.ToString());
            request.AddJsonBody(computingdevice);
            return Sdk.ExecuteAsync<ItemResult<ComputingDeviceInfo>>(request);
        }

        public Task<ActionResult> UpdateComputingDevicePriorityAsync(Guid computing_device_id, int priority)
        {
            // Priority travels in the path rather than in a body, so this POST sends no body at
            // all.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "computingdevices/{computing_device_id}/update_priority/{priority}";
            request.AddUrlSegment("computing_device_id", computing_device_id.ToString());
            // The int is written as text into the path, so priority 3 for a device gives
            // computingdevices/{its Guid}/update_priority/3.
            request.AddUrlSegment("priority", priority.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        public Task<ActionResult> DeleteComputingDeviceAsync(Guid computing_device_id)
        {
            var request = new RestRequestEx(Method.DELETE);
            request.Resource = "computingdevices/{computing_device_id}";
            // DELETE sends only the path id and returns an ActionResult, not the removed device.
            request.AddUrlSegment("computing_device_id", computing_device_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
