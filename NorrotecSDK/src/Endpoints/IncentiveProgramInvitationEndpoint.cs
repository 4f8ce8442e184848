/*
 * Covers incentive program invitations: sending an invite, listing the caller's own invitations,
 * and get, find, a by-user query and create. InviteAsync posts an IncentiveProgramInviteRequest
 * and its result is typed as IncentiveProgramSlim, while the other methods work with
 * IncentiveProgramInvitationInfo. Two methods list by incentive program user: Find sends the user
 * id as an optional query value beside a keyword, and the by_incentiveprogramuser method puts it
 * in the path and takes no keyword. Each method builds its own request and returns the task from
 * Sdk.ExecuteAsync; this class has no update or delete call.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Endpoints
{
	public class IncentiveProgramInvitationEndpoint : EndpointBase
	{
		
		/// <summary>
		/// The request type is named in full and serialised as the JSON body; the reply is read as
		/// an ItemResult of IncentiveProgramSlim, not of an invitation.
		/// </summary>
		public Task<ItemResult<IncentiveProgramSlim>> InviteAsync(Norrotec.SDK.Models.Requests.IncentiveProgramInviteRequest input)
		{
			var apiRequest = new RestRequestEx(Method.POST);
			apiRequest.Resource = "incentiveprograminvitations/invite";
			apiRequest.AddJsonBody(input);

			return Sdk.ExecuteAsync<ItemResult<IncentiveProgramSlim>>(apiRequest);
		}

		/// <summary>
		/// for_self sends no user id, so which invitations count as the caller's own is decided by
		/// the server; the only extra filter is an optional program id.
		/// </summary>
		public Task<ListResult<IncentiveProgramInvitationInfo>> GetForSelfAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? incentive_program_id = null)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "incentiveprograminvitations/for_self";
			apiRequest.AddParameter("skip", skip);
			apiRequest.AddParameter("take", take);
			apiRequest.AddParameter("order_by", order_by);
			apiRequest.AddParameter("descending", descending);
			apiRequest.AddParameter("keyword", keyword);
			// A null program id is passed to AddParameter as it is, with no check in this code.
			apiRequest.AddParameter("incentive_program_id", incentive_program_id);

			return Sdk.ExecuteAsync<ListResult<IncentiveProgramInvitationInfo>>(apiRequest);
		}

		/// <summary>
		/// The api instance goes to EndpointBase, which supplies the Sdk these methods call.
		/// </summary>
		public IncentiveProgramInvitationEndpoint(NorrotecSDK api) : base(api)
		{
		}

		/// <summary>
		/// Returns a [IncentiveProgramInvitation](#incentiveprograminvitation)
		/// </summary>
		public Task<ItemResult<IncentiveProgramInvitationInfo>> GetIncentiveProgramInvitationAsync(Guid incentive_program_invitation_id)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "incentiveprograminvitations/{incentive_program_invitation_id}";
			// The segment name must match the {incentive_program_invitation_id} placeholder for
			// the Guid to fill the path.
			apiRequest.AddUrlSegment("incentive_program_invitation_id", incentive_program_invitation_id.ToString());

			return Sdk.ExecuteAsync<ItemResult<IncentiveProgramInvitationInfo>>(apiRequest);
		}

		/// <summary>
		/// Returns a list of [IncentiveProgramInvitations](#incentiveprograminvitation)
		/// </summary>
		public Task<ListResult<IncentiveProgramInvitationInfo>> Find(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? incentive_program_user_id = null)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "incentiveprograminvitations";
			// The defaults send skip=0 and take=10; passing skip 10 with the same take sends
			// skip=10&take=10.
			apiRequest.AddParameter("skip", skip);
			apiRequest.AddParameter("take", take);
			apiRequest.AddParameter("order_by", order_by);
			apiRequest.AddParameter("descending", descending);
			apiRequest.AddParameter("keyword", keyword);
			// Here the user id is an optional query filter; the next method takes the same id as a
			// required path segment.
			apiRequest.AddParameter("incentive_program_user_id", incentive_program_user_id);

			return Sdk.ExecuteAsync<ListResult<IncentiveProgramInvitationInfo>>(apiRequest);
		}

		/// <summary>
		/// Query for a list of [IncentiveProgramInvitationInfo](#incentiveprograminvitationinfo) by the IncentiveProgramUserId
		/// </summary>
		public Task<ListResult<IncentiveProgramInvitationInfo>> GetIncentiveProgramInvitationByIncentiveProgramUserAsync(Guid incentive_program_user_id, int skip = 0, int take = 10, string order_by = "", bool descending = false)
		{
			var apiRequest = new RestRequestEx(Method.GET);
			apiRequest.Resource = "incentiveprograminvitations/by_incentiveprogramuser/{incentive_program_user_id}";
			// The user id is required and placed in the path, and unlike Find this method sends no
			// keyword.
			apiRequest.AddUrlSegment("incentive_program_user_id", incentive_program_user_id.ToString());
			apiRequest.AddParameter("skip", skip);
			apiRequest.AddParameter("take", take);
			apiRequest.AddParameter("order_by", order_by);
			apiRequest.AddParameter("descending", descending);


			return Sdk.ExecuteAsync<ListResult<IncentiveProgramInvitationInfo>>(apiRequest);
		}

		/// <summary>
		/// Creates a [IncentiveProgramInvitation](#incentiveprograminvitation). Returns the created object.
		/// </summary>
		public Task<ItemResult<IncentiveProgramInvitationInfo>> CreateIncentiveProgramInvitationAsync(IncentiveProgramInvitationInfo incentiveprograminvitation)
		{
			var apiRequest = new RestRequestEx(Method.POST);
			apiRequest.Resource = "incentiveprograminvitations";
			// The invitation is serialised whole as the JSON body against the collection path, and
			// the created record comes back in ItemResult.
			apiRequest.AddJsonBody(incentiveprograminvitation);

			return Sdk.ExecuteAsync<ItemResult<IncentiveProgramInvitationInfo>>(apiRequest);
		}
	}
}
