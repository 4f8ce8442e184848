using RestSharp;
using Norrotec.SDK.Extensions;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Norrotec.SDK.Endpoints
{
    /// <summary>
    /// This API allows the client to make a Standard Application Profile to the Client category
    /// </summary>
    public class ProtocolRegisterEndpoint : EndpointBase
    {
        public ProtocolRegisterEndpoint(NorrotecSDK api) : base(api) { }
        /// <summary>
        /// Assumed that the client has run verification: identity and terms of use, email, phone
        /// </summary>
        /// <param name="input">The standard profile model</param>
        /// <returns>the user, with the application profile</returns>
        public Task<ItemResult<UserSlim, UINotificationMessage, InteractionResultDetail>> RegisterAsync(RegisterInput input)
        {
            // Per the summary, the server expects identity, terms, email and phone verification to
            // have finished before this call, so it belongs last in the registration order.
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/register/standard";
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<UserSlim, UINotificationMessage, InteractionResultDetail>>(request);
        }

        /// <summary>
        /// Check the handle to see if it is already in use
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public Task<ActionResult> GetHandleAvailable(HandleAvailableInput input)
        {
            // A POST with a JSON body is used for a read-only check, so the handle is carried in
            // the body rather than the URL.
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/register/handle_available";
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ActionResult>(request);
        }

        /// <summary>
        /// Start the phone verification.  Sends a call to the phone number and places the verification pin in the description
        /// </summary>
        /// <param name="input">The phone number during registration</param>
        /// <returns>the phone verification pin string</returns>
        public Task<ItemResult<string, UserSlim, InteractionResultDetail>> VerifyPhoneStartAsync(PhoneInput input)
        {
            // The returned string item carries the verification pin, as the summary says it is
            // placed in the description.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "protocol/register/verify_phone/start";
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<string, UserSlim, InteractionResultDetail>>(request);
        }

        /// <summary>
        /// Complete the phone verification with the pin as entered by the user after receiving the code
        /// </summary>
        /// <param name="input">the input object containing the pin</param>
        /// <returns></returns>
        public Task<ItemResult<bool, UserSlim, InteractionResultDetail>> VerifyPhoneCompleteAsync (VerifyPhoneInput input)
        {
            // Must follow VerifyPhoneStartAsync; the bool item reports whether the entered pin
            // matched.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "protocol/register/verify_phone/complete";
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<bool, UserSlim, InteractionResultDetail>>(request);
        }

        /// <summary>
        /// Start the Verification Workflow
        /// </summary>
        /// <param name="input">the media verification input object with optional user-supplied tags</param>
        /// <returns></returns>
        public Task<ItemResult<UserSlim, string, InteractionResultDetail>> RequestVerificationAsync(VerificationInput input)
        {
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/register/verify_identity";
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<UserSlim, string, InteractionResultDetail>>(request);
        }

        /// <summary>
        /// Start the verification workflow by browser captcha/security challenge/
        /// </summary>
        /// <param name="input">the object containing the captcha and user-supplied tags</param>
        /// <returns></returns>
        public Task<ItemResult<UserSlim, string, InteractionResultDetail>> RequestVerificationCaptchaAsync(VerificationInput input)
        {
            // This shares VerificationInput and the result shape with RequestVerificationAsync and
            // differs only in the route.
            var request = new RestRequest(Method.POST);
            request.Resource = "protocol/register/verify_browser";
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<UserSlim, string, InteractionResultDetail>>(request);
        }

        /// <summary>
        /// Find states in the Norrotec system
        /// </summary>
        /// <param name="skip">how many rows to skip</param>
        /// <param name="take">how many rows to return</param>
        /// <param name="keyword">a keyword filter</param>
        /// <param name="order_by">indicate foreign field to sort</param>
        /// <param name="descending">indicate descending sort</param>
        /// <param name="country_id">filter the results to only those states belonging to a country</param>
        /// <returns></returns>
        public Task<ListResult<State>> StateFindAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false, Guid? country_id = null)
        {
            // A null country_id sends no country filter, giving states for all countries.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/register/info/states";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);
            request.AddParameter("country_id", country_id);

            return Sdk.ExecuteAsync<ListResult<State>>(request);
        }

        /// <summary>
        /// Find countries in the Norrotec system
        /// </summary>
        /// <param name="skip">how many rows to skip</param>
        /// <param name="take">how many rows to return</param>
        /// <param name="keyword">a keyword filter</param>
        /// <param name="order_by">indicate foreign field to sort</param>
        /// <param name="descending">indicate descending sort</param>
        /// <returns></returns>
        public Task<ListResult<Country>> CountryFindAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/register/info/countries";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Country>>(request);
        }

        /// <summary>
        /// Find ethnicities in the Norrotec system
        /// </summary>
        /// <param name="skip">how many rows to skip</param>
        /// <param name="take">how many rows to return</param>
        /// <param name="keyword">a keyword filter</param>
        /// <param name="order_by">indicate foreign field to sort</param>
        /// <param name="descending">indicate descending sort</param>
        /// <returns></returns>
        public Task<ListResult<Ethnicity>> EthnicityFindAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/register/info/ethnicities";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Ethnicity>>(request);
        }

        /// <summary>
        /// Find education levels in the Norrotec system
        /// </summary>
        /// <param name="skip">how many rows to skip</param>
        /// <param name="take">how many rows to return</param>
        /// <param name="keyword">a keyword filter</param>
        /// <param name="order_by">indicate foreign field to sort</param>
        /// <param name="descending">indicate descending sort</param>
        /// <returns></returns>
        public Task<ListResult<Education>> EducationFindAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/register/info/educations";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Education>>(request);
        }

        /// <summary>
        /// Find employment status levels in the Norrotec system
        /// </summary>
        /// <param name="skip">how many rows to skip</param>
        /// <param name="take">how many rows to return</param>
        /// <param name="keyword">a keyword filter</param>
        /// <param name="order_by">indicate foreign field to sort</param>
        /// <param name="descending">indicate descending sort</param>
        /// <returns></returns>
        public Task<ListResult<Employment>> EmploymentFindAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/register/info/employments";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Employment>>(request);
        }

        /// <summary>
        /// Find household status levels in the Norrotec system
        /// </summary>
        /// <param name="skip">how many rows to skip</param>
        /// <param name="take">how many rows to return</param>
        /// <param name="keyword">a keyword filter</param>
        /// <param name="order_by">indicate foreign field to sort</param>
        /// <param name="descending">indicate descending sort</param>
        /// <returns></returns>
        public Task<ListResult<Household>> HouseholdFindAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/register/info/households";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Household>>(request);
        }

        /// <summary>
        /// Find income levels in the Norrotec system
        /// </summary>
        /// <param name="skip">how many rows to skip</param>
        /// <param name="take">how many rows to return</param>
        /// <param name="keyword">a keyword filter</param>
        /// <param name="order_by">indicate foreign field to sort</param>
        /// <param name="descending">indicate descending sort</param>
        /// <returns></returns>
        public Task<ListResult<IncomeLevel>> IncomeFindAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/register/info/incomes";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<IncomeLevel>>(request);
        }

        /// <summary>
        /// Find parenting choices in the Norrotec system
        /// </summary>
        /// <param name="skip">how many rows to skip</param>
        /// <param name="take">how many rows to return</param>
        /// <param name="keyword">a keyword filter</param>
        /// <param name="order_by">indicate foreign field to sort</param>
        /// <param name="descending">indicate descending sort</param>
        /// <returns></returns>
        public Task<ListResult<Parenting>> ParentingFindAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/register/info/parentings";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Parenting>>(request);
        }

        /// <summary>
        /// Find relationship choices in the Norrotec system
        /// </summary>
        /// <param name="skip">how many rows to skip</param>
        /// <param name="take">how many rows to return</param>
        /// <param name="keyword">a keyword filter</param>
        /// <param name="order_by">indicate foreign field to sort</param>
        /// <param name="descending">indicate descending sort</param>
        /// <returns></returns>
        public Task<ListResult<Relationship>> RelationshipFindAsync(int skip = 0, int take = 10, string keyword = "", string order_by = "", bool descending = false)
        {
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/register/info/relationships";
            request.AddParameter("skip", skip);
            request.AddParameter("take", take);
            request.AddParameter("order_by", order_by);
            request.AddParameter("descending", descending);
            request.AddParameter("keyword", keyword);

            return Sdk.ExecuteAsync<ListResult<Relationship>>(request);
        }

        /// <summary>
        /// Get all of the official terms of use
        /// </summary>
        /// <returns>A list of legal agreements</returns>
        public Task<ListResult<Legal>> GetLegals(string tokens = "")
        {
            // An empty tokens string is sent as-is; per the summary the intent is to return all
            // official terms.
            var request = new RestRequestEx(Method.GET);
            request.Resource = "protocol/register/info/legals";
            request.AddParameter("tokens", tokens);

            return Sdk.ExecuteAsync<ListResult<Legal>>(request);
        }

        /// <summary>
        /// Upload a photo to Norrotec and receive a token back to complete the face workflow
        /// </summary>
        /// <param name="vision_verification_kind"></param>
        /// <param name="image_data"></param>
        /// <returns></returns>
        public async Task<ItemResult<VisionInputResponse, UserSlim, InteractionResultDetail>> VerifyFaceStartAsync(VisionVerificationKind vision_verification_kind, byte[] image_data)
        {

            // Face upload bypasses RestSharp and builds a multipart form by hand, so every setting
            // ExecuteAsync would apply must be repeated below.
            var requestContent = new MultipartFormDataContent();
            // A null image_data makes the ByteArrayContent constructor throw ArgumentNullException
            // before any request is sent.
            var image = new ByteArrayContent(image_data);
            // The form field must be named "image"; the file name "image.jpg" is fixed whatever
            // the real image format.
            requestContent.Add(image, "image", "image.jpg");

            // A new HttpClient is created and disposed for each upload, so connections are not
            // reused across calls.
            using (HttpClient client = new HttpClient())
            {
                // The trailing slash is required: without it the relative path below would replace
                // the last segment of BaseUrl instead of being appended.
                client.BaseAddress = new Uri(Sdk.BaseUrl + "/");
                // The @ only allows a keyword as an identifier and has no effect here; Add
                // validates the header value and throws on a malformed user agent.
                client.DefaultRequestHeaders.Add("User-Agent", @Sdk.CustomUserAgent);
                // For example, AsyncTimeoutMillisecond of 30000 gives a 30-second limit on the
                // whole upload and response.
                client.Timeout = TimeSpan.FromMilliseconds(Sdk.AsyncTimeoutMillisecond);

                //Process any authorization header(s) first
                foreach (var pair in Sdk.GenerateAuthorizationHeader())
                {
                    // Authorization headers go in first so that a custom header with the same name
                    // is skipped instead of replacing them.
                    if (!client.DefaultRequestHeaders.Contains(pair.Key))
                        client.DefaultRequestHeaders.Add(pair.Key, pair.Value);
                }

                //Process any custom headers
                foreach (var pair in Sdk.CustomHeaders)
                {
                    // Do not try to add headers that are already implicitly added with this client's base adddress/
                    if (!client.DefaultRequestHeaders.Contains(pair.Key))
                        client.DefaultRequestHeaders.Add(pair.Key, pair.Value);
                }

                // The enum is cast to int, so the route receives its numeric value (for example
                // 2), not its name.
                using (HttpResponseMessage responseMessage = await client.PostAsync($"protocol/register/verify_face/start/{(int)vision_verification_kind}", requestContent))
                {
                    // The body is read and deserialized whatever the status code is, so an HTTP
                    // error comes back as whatever the error body parses to, possibly null, not as
                    // an exception.
                    var responseContent = await responseMessage.Content.ReadAsStringAsync();
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<ItemResult<VisionInputResponse, UserSlim, InteractionResultDetail>>(responseContent);
                }
            }
        }

        /// <summary>
        /// Complete the image verification by sending the suggested instruction choice
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public Task<ItemResult<bool, UserSlim, InteractionResultDetail>> VerifyFaceCompleteAsync (VisionVerificationCompleteInput input)
        {
            // Must follow VerifyFaceStartAsync; the input carries the token returned by that
            // upload.
            var request = new RestRequestEx(Method.POST);
            request.Resource = "protocol/register/verify_face/complete";
            request.AddJsonBody(input);

            return Sdk.ExecuteAsync<ItemResult<bool, UserSlim, InteractionResultDetail>>(request);
        }
    }
}
