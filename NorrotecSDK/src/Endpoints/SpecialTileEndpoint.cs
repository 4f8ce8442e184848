namespace Norrotec.SDK.Endpoints
{
    using RestSharp;
    using Norrotec.SDK.Models;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Special tiles are not scoped by brand; their routes take only the tile or user id.
    /// </summary>
    public class SpecialTileEndpoint : EndpointBase
    {
        public SpecialTileEndpoint(NorrotecSDK api) : base(api) { }

        /// <summary>
        /// Returns the specified specialtile.
        /// </summary>
        /// <param name="special_tile_id"></param>
        public Task<ItemResult<SpecialTileInfo>> GetSpecialTileAsync(Guid special_tile_id)
        {
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "specialtiles/{special_tile_id}"
            };
            request.AddUrlSegment("special_tile_id", special_tile_id.ToString());
            return Sdk.ExecuteAsync<ItemResult<SpecialTileInfo>>(request);
        }

        /// <summary>
        /// Returns the list of specialtiles.
        /// </summary>
        /// <param name="skip">Number of records to skip.</param>
        /// <param name="take">Number of records to return.</param>
        /// <param name="keyword">String to use for keyword matching.</param>
        /// <param name="order_by">Column to use for ordering.</param>
        /// <param name="descending">True to order in descending order, false for ascending order.</param>
        /// <param name="user_id_creator">If provided, will only return records created by the given user.</param>
        /// <param name="user_id_modifier">If provided, will only return records modified by the given user.</param>
        public Task<ListResult<SpecialTileInfo>> Find(
            int skip = 0,
            int take = 10,
            string keyword = "",
            string order_by = "",
            bool descending = false,
            Guid? user_id_creator = null,
            Guid? user_id_modifier = null)
        {
            // The creator and modifier filters are nullable and optional here, while the
            // by_usercreatorid and by_usermodifierid routes below take the user as a required path
            // segment.
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "specialtiles",
            };
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("user_id_creator", user_id_creator);
            // Both user filters are sent together, so passing both narrows the list to tiles
            // matching both, if the service combines them.
            request.AddParameter("user_id_modifier", user_id_modifier);
            return Sdk.ExecuteAsync<ListResult<SpecialTileInfo>>(request);
        }

        /// <summary>
        /// Returns the list of specialtiles created by the specified user.
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="skip">Number of records to skip.</param>
        /// <param name="take">Number of records to return.</param>
        /// <param name="order_by">Column to use for ordering.</param>
        /// <param name="descending">True to order in descending order, false for ascending order.</param>
        public Task<ListResult<SpecialTileInfo>> GetSpecialTileByUserCreatorIDAsync(
            Guid user_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            // Same result type as Find, but filtered through the path; there is no keyword
            // parameter on this route.
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "specialtiles/by_usercreatorid/{user_id}"
            };
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<SpecialTileInfo>>(request);
        }

        /// <summary>
        /// Returns the list of specialtiles last modified by the specified user.
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="skip">Number of records to skip.</param>
        /// <param name="take">Number of records to return.</param>
        /// <param name="order_by">Column to use for ordering.</param>
        /// <param name="descending">True to order in descending order, false for ascending order.</param>
        public Task<ListResult<SpecialTileInfo>> GetSpecialTileByUserModifierIDAsync(
            Guid user_id,
            int skip = 0,
            int take = 10,
            string order_by = "",
            bool descending = false)
        {
            // Filters on the last modifier, so a tile drops out of this list once another user
            // edits it.
            RestRequestEx request = new RestRequestEx()
            {
                Resource = "specialtiles/by_usermodifierid/{user_id}"
            };
            request.AddUrlSegment("user_id", user_id.ToString());
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            return Sdk.ExecuteAsync<ListResult<SpecialTileInfo>>(request);
        }

        /// <summary>
        /// Create a new specialtile.
        /// </summary>
        /// <param name="specialtile"></param>
        public Task<ItemResult<SpecialTileInfo>> CreateSpecialTileAsync(SpecialTileInfo specialtile)
        {
            RestRequestEx request = new RestRequestEx(Method.POST)
            {
                Resource = "specialtiles"
            };
            // The tile is sent whole as JSON; nothing is filled in on the client before the call.
            request.AddJsonBody(specialtile);
            return Sdk.ExecuteAsync<ItemResult<SpecialTileInfo>>(request);
        }

        /// <summary>
        /// Updates an existing specialtile.
        /// </summary>
        /// <param name="special_tile_id"></param>
        /// <param name="specialtile"></param>
        public Task<ItemResult<SpecialTileInfo>> UpdateSpecialTileAsync(Guid special_tile_id, SpecialTileInfo specialtile)
        {
            RestRequestEx request = new RestRequestEx(Method.PUT)
            {
                Resource = "specialtiles/{special_tile_id}"
            };
            // The path id picks the tile to update; the body is not checked against it.
            request.AddUrlSegment("special_tile_id", special_tile_id.ToString());
            request.AddJsonBody(specialtile);
            return Sdk.ExecuteAsync<ItemResult<SpecialTileInfo>>(request);
        }

        /// <summary>
        /// Deletes an existing specialtile.
        /// </summary>
        /// <param name="special_tile_id"></param>
        public Task<ActionResult> DeleteSpecialTileAsync(Guid special_tile_id)
        {
            RestRequestEx request = new RestRequestEx(Method.DELETE)
            {
                Resource = "specialtiles/{special_tile_id}"
            };
            request.AddUrlSegment("special_tile_id", special_tile_id.ToString());
            return Sdk.ExecuteAsync<ActionResult>(request);
        }
    }
}
