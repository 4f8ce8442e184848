using RestSharp;
using Norrotec.SDK.Models;
using System;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// Country endpoint used
    /// for accessing APIs related to countries.
    /// </summary>
    public class CountryEndpoint : EndpointBase
    {
        /// <summary>
        /// Each method builds a fresh request, so one endpoint instance can serve concurrent calls
        /// without shared request state.
        /// </summary>
        public CountryEndpoint(NorrotecSDK api)
            : base(api) { }

        /// <summary>
        /// Retrieves a country.
        /// </summary>
        /// <param name="country_id">Identifier of the country to be retrieved.</param>
        public Task<ItemResult<CountryInfo>> GetCountryAsync (System.Guid country_id)
        {
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "countries/{country_id}"
            };
            request.AddUrlSegment("country_id", country_id.ToString());
            
            return Sdk.ExecuteAsync<ItemResult<CountryInfo>>(request);
        }

        /// <summary>
        /// Finds all qualified countries.
        /// </summary>
        public Task<ListResult<CountryInfo>> Find (int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            // Default arguments are sent as well, so an empty keyword and empty order_by are
            // always part of the query.
            var request = new RestRequestEx(Method.GET)
            {
                Resource = "countries"
            };
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<CountryInfo>>(request);
        }

        /// <summary>
        /// Creates a new country.
        /// </summary>
        /// <param name="country">Specifies the properties on the new country to be created. </param>
        public Task<ItemResult<CountryInfo>> CreateCountryAsync (CountryInfo country)
        {
            // The new country travels as a JSON body on POST to the collection path.
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "countries"
            };
            request.AddJsonBody(country);

            return Sdk.ExecuteAsync<ItemResult<CountryInfo>>(request);
        }

        /// <summary>
        /// Updates an existing country.
        /// </summary>
        /// <param name="country">Specifies the updated properties for the country. </param>
        public Task<ItemResult<CountryInfo>> UpdateCountryAsync (System.Guid country_id, CountryInfo country)
        {
            // The path identifier selects the country to update and the body supplies its new
            // values.
            var request = new RestRequestEx(Method.PUT)
            {
                Resource = "countries/{country_id}"
            };
            request.AddUrlSegment("country_id", country_id.ToString());
            request.AddJsonBody(country);

            return Sdk.ExecuteAsync<ItemResult<CountryInfo>>(request);
        }

        /// <summary>
        /// Update the priority of an existing country.
        /// </summary>
        public Task<ActionResult> UpdateCountryPriorityAsync (System.Guid country_id, int priority)
        {
            // Priority is part of the path rather than the body, so this POST sends no body.
            var request = new RestRequestEx(Method.POST)
            {
                Resource = "countries/{country_id}/update_priority/{priority}"
            };
            request.AddUrlSegment("country_id", country_id.ToString());
            // An int renders as a plain decimal, so a priority of -3 yields the segment "-3".
            request.AddUrlSegment("priority", priority.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Deletes an existing country.
        /// </summary>
        /// <param name="country_id">Specifies the id for the country that needs to be deleted</param>
        public Task<ActionResult> DeleteCountryAsync (System.Guid country_id)
        {
            // Like the other deletes, this returns only an ActionResult.
            var request = new RestRequestEx(Method.DELETE)
            {
                Resource = "countries/{country_id}"
            };
            request.AddUrlSegment("country_id", country_id.ToString());
            
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
