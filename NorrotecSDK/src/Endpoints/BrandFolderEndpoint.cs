using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using System;

namespace Norrotec.SDK.Endpoints
{
	/// <summary>
	/// REST endpoint that can handle brand folder calls.
	/// </summary>
	public class BrandFolderEndpoint : EndpointBase
	{
		/// <summary>
		/// Deletes a BrandFolder
		/// </summary>
		/// <param name="brand_id">The item's brand id</param>
		/// <param name="brand_folder_id">The item id</param>
		public Task<ActionResult> DeleteAsync(Guid brand_id, Guid brand_folder_id)
		{
			// Nothing is sent until the returned task is awaited through Sdk.ExecuteAsync, so
			// building the request here has no side effects on the service.
			var request = new RestRequestEx(Method.DELETE);
			// The two placeholders are filled by name, so the order of the AddUrlSegment calls
			// below does not matter, but each name must match its braces exactly or the literal
			// placeholder stays in the path.
			request.Resource = "brandfolders/v2/{brand_id}/delete/{brand_folder_id}";
			// Guid.ToString() gives the hyphenated 36-character form, for example
			// 00000000-0000-0000-0000-000000000000, which is what the path carries.
			request.AddUrlSegment("brand_folder_id", brand_folder_id.ToString());
			request.AddUrlSegment("brand_id", brand_id.ToString());
			return Sdk.ExecuteAsync<ActionResult>(request);
		}

		/// <summary>
		/// Update is_starred for a single brandfolder.
		/// </summary>
		public Task<ItemResult<BrandFolder>> UpdateStarredFolderAsync(Guid brand_id, BrandFolderStarredInput starredInput)
		{
			// PUT with the brand in the path; which folder is starred is carried only in the body,
			// so the input object must identify the folder itself.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "brandfolders/v2/{brand_id}/starred";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			// The input is serialized as JSON into the request body.
			request.AddJsonBody(starredInput);
			return Sdk.ExecuteAsync<ItemResult<BrandFolder>>(request);
		}

		/// <summary>
		/// Get BrandFolder list for a given Brand
		/// </summary>
		/// <param name="brand_id">Brand id</param>
		public Task<ListResult<BrandFolder>> GetForBrandAsync(Guid brand_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, bool? starred = null, Guid? user_id_creator = null, string folder_name = "", string creator_name = "", string brand_folder_id_list = "", string starred_user_id_list = "")
		{
			// GET search whose filters all travel as query parameters rather than in a body.
			var request = new RestRequestEx(Method.GET);
			// This route ends in "search" and returns BrandFolder items, whereas Find below uses
			// the bare brand route and returns BrandFolderInfo items.
			request.Resource = "brandfolders/v2/{brand_id}/search";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			// Paging is offset based: skip 20 with take 10 asks for rows 21 to 30.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			// Empty strings are the defaults for the text filters and are still added to the
			// request, so the service decides whether an empty value means no filter.
			request.AddParameter("keyword", keyword);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			// Nullable filters are added even when null; starred null leaves the starred choice to
			// the service's handling of a missing or empty value.
			request.AddParameter("starred", starred);
			request.AddParameter("user_id_creator", user_id_creator);
			request.AddParameter("folder_name", folder_name);
			request.AddParameter("creator_name", creator_name);
			// The id lists are passed as one string each; this method does no joining or checking
			// of their format.
			request.AddParameter("brand_folder_id_list", brand_folder_id_list);
			request.AddParameter("starred_user_id_list", starred_user_id_list);
			return Sdk.ExecuteAsync<ListResult<BrandFolder>>(request);
		}
		/// <summary>
		/// Each endpoint shares the SDK instance passed in, and every call goes out through it.
		/// </summary>
		public BrandFolderEndpoint(NorrotecSDK api) : base(api) { }

		/// <summary>
		/// Retrieves the specified Brand Folder.
		/// </summary>
		/// <param name="brand_id">The Brand Folder's Brand id</param>
		/// <param name="brand_folder_id">The Brand Folder's primary key</param>
		public Task<ItemResult<BrandFolderInfo>> GetBrandFolderAsync(Guid brand_id, Guid brand_folder_id)
		{
			var request = new RestRequestEx(Method.GET);
			// Same route shape as the update call below; only the HTTP method tells read and
			// update apart.
			request.Resource = "brandfolders/v2/{brand_id}/{brand_folder_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddUrlSegment("brand_folder_id", brand_folder_id.ToString());
			return Sdk.ExecuteAsync<ItemResult<BrandFolderInfo>>(request);
		}


		/// <summary>
		/// Searches for brandfolders by brand.
		/// </summary>
		/// <param name="brand_id">The primary key for the brand this item belongs to.</param>
		/// <param name="skip">The number of table rows to exclude before returning results. Skip is for paginating among data.</param>
		/// <param name="take">The number of table rows to return. Take is for paginating among data.</param>
		/// <param name="keyword">Text search on Title and Description.</param>
		/// <param name="order_by">Column to order by.</param>
		/// <param name="descending">Enumerates descending order if true; otherwise, ascending.</param>
		/// <param name="user_id_creator">Primary key of creator (user who initially created BrandFolder).</param>
		/// <param name="user_id_updater">Foreign key. Primary key of updater (user who last updated BrandFolder).</param>
		public Task<ListResult<BrandFolderInfo>> Find(Guid brand_id, int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? user_id_creator = null, Guid? user_id_updater = null)
		{
			// Unlike GetForBrandAsync this targets the bare brand route and has no starred or name
			// filters.
			var request = new RestRequestEx(Method.GET);
			request.Resource = "brandfolders/v2/{brand_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			// Defaults ask for the first 10 rows.
			request.AddParameter("skip", skip);
			request.AddParameter("take", take);
			request.AddParameter("order_by", order_by);
			request.AddParameter("descending", descending);
			request.AddParameter("keyword", keyword);
			request.AddParameter("user_id_creator", user_id_creator);
			request.AddParameter("user_id_updater", user_id_updater);
			return Sdk.ExecuteAsync<ListResult<BrandFolderInfo>>(request);
		}


		/// <summary>
		/// Creates BrandFolder
		/// </summary>
		/// <param name="brand_id">The brandfolder's brand id.</param>
		/// <param name="brandfolder">The brandfolder payload.</param>
		public Task<ItemResult<BrandFolderInfo>> CreateBrandFolderAsync(Guid brand_id, BrandFolderInfo brandfolder)
		{
			// POST to the bare brand route creates; GET on the same route is Find.
			var request = new RestRequestEx(Method.POST);
			request.Resource = "brandfolders/v2/{brand_id}";
			request.AddUrlSegment("brand_id", brand_id.ToString());
			// The whole payload is sent as JSON; any id inside it is separate from the brand id in
			// the path.
			request.AddJsonBody(brandfolder);
			return Sdk.ExecuteAsync<ItemResult<BrandFolderInfo>>(request);
		}


		/// <summary>
		/// Updates BrandFolder
		/// </summary>
		/// <param name="brand_id">The brandfolder's brand id.</param>
		/// <param name="brand_folder_id">The primary key for brand_folder_id.</param>
		/// <param name="brandfolder">The brandfolder payload.</param>
		public Task<ItemResult<BrandFolderInfo>> UpdateBrandFolderAsync(Guid brand_id, Guid brand_folder_id, BrandFolderInfo brandfolder)
		{
			// The folder id in the path names the record to change, independent of any id carried
			// in the payload.
			var request = new RestRequestEx(Method.PUT);
			request.Resource = "brandfolders/v2/{brand_id}/{brand_folder_id}";
			request.AddUrlSegment("brand_folder_id", brand_folder_id.ToString());
			request.AddUrlSegment("brand_id", brand_id.ToString());
			request.AddJsonBody(brandfolder);
			return Sdk.ExecuteAsync<ItemResult<BrandFolderInfo>>(request);
		}
	}
}
