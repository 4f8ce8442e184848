/*
 * Wraps the SDK's email/password and Facebook logins so that endpoint failures come back as
 * unsuccessful results instead of exceptions. Each login builds an SDK through GenerateSDK and
 * runs inside PostItemUnSafeAsync. That wrapper logs every failure, starts cached-account
 * verification on unauthorized errors and signals outdated errors. It then turns an
 * EndpointException into a result with success false, or rethrows anything else.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.SDK;
using Norrotec.SDK.Exceptions;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using REQ = Norrotec.SDK.Models.Requests;

namespace Norrotec.Native
{
    public class NorrotecCloud : BaseClass, INorrotecCloud
    {
        public NorrotecCloud() : base(nameof(NorrotecCloud)) { }

        #region Login
        public Task<ItemResult<UserSlim>> LoginAsync(string email, string password, string promotion = "")
        {
            // Passing null means no processing callback is raised around this call.
            return PostItemUnSafeAsync<ItemResult<UserSlim>>(null, async () =>
            {
                return await GenerateSDK().ProtocolAuthorize.LoginAsync(new REQ.AuthLoginInput { user = email, password = password, promotion = promotion, brands = false });
            });
        }

        public Task<ItemResult<UserSlim, ExternalLogin>> LoginFacebookAsync(string access_token)
        {
            return PostItemUnSafeAsync<ItemResult<UserSlim, ExternalLogin>>(null, async () =>
            {
                return await GenerateSDK().ProtocolAuthorize.LoginFacebookAsync(new REQ.FacebookLoginInput { access_token = access_token, brands = false });
            });
        }
        #endregion

        #region Helper Functions
        NorrotecSDK GenerateSDK()
        {
            return ExecuteFunction(nameof(GenerateSDK), () =>
            {
                return API.Application.GenerateSDK(false);
            });
        }

        protected async Task<T> PostItemUnSafeAsync<T>(Action<bool> onProcessing, Func<Task<T>> postMethod) where T : ActionResult, new()
        {
            try
            {
                onProcessing?.Invoke(true);
                return await postMethod.Invoke();
            }
            catch (Exception ex)
            {
                // Runs before the exception is classified, so rethrown errors are also logged and
                // can trigger verification or the outdated signal.
                ProcessExecuteException(ex, nameof(PostItemUnSafeAsync));

                // Unwraps aggregate wrappers, so an EndpointException hidden inside a faulted task
                // still becomes a failed result.
                ex = ex.FirstNonAggregateException();

                if (ex is EndpointException)
                {
                    T res = new T();
                    res.success = false;
                    res.message = (ex as EndpointException).Message;
                    return res;
                }

                // A bare throw rethrows the exception originally caught, not the unwrapped one,
                // keeping its stack trace.
                throw;
            }
            finally
            {
                // Runs on success, on the converted failure and on a rethrow, so a callback that
                // got true always gets false afterwards.
                onProcessing?.Invoke(false);
            }
        }

        protected void ProcessExecuteException(Exception ex, string methodName)
        {
            LogError(ex, methodName);
            // The name check keeps a failure reported from VerifyCachedAccountAsync itself from
            // starting another verification.
            if (CoreUtility.IsUnauthorized(ex) && methodName != nameof(API.Application.VerifyCachedAccountAsync))
            {
                API.Application.VerifyCachedAccountAsync();
            }

            var outdated = CoreUtility.IsOutdated(ex);
            if (outdated.Item1)
            {
                API.Application.Outdated(string.Empty);
            }
        }

        #endregion
    }
}
