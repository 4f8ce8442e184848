/*
 * Stores a list of Account records as one JSON string in Xamarin.Essentials SecureStorage, with
 * the service id as the key. SaveAsync reads the current list through FindAccountsForServiceAsync,
 * swaps in the given account and writes the whole list back. The read falls back to an empty list
 * when nothing is stored or the text does not parse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace Norrotec.Native.Core.DeviceAuth
{
    public class DeviceAuthUtility
    {
        public static async Task SaveAsync(Account account, string serviceId)
        {
            await CoreUtility.ExecuteMethodAsync("DeviceAuthUtility.SaveAsync", async () =>
            {
                var accounts = await FindAccountsForServiceAsync(serviceId);

                // At most one entry per user_name is kept: an earlier one with the same name is
                // dropped and the new one goes at the end.
                accounts.RemoveAll(a => a.user_name == account.user_name);
                accounts.Add(account);

                var outputValue = JsonConvert.SerializeObject(accounts);

                await SecureStorage.SetAsync(serviceId, outputValue);
            });
        }

        public static async Task<List<Account>> FindAccountsForServiceAsync(string serviceId)
        {
            return await CoreUtility.ExecuteFunction("DeviceAuthUtility.FindAccountsForServiceAsync", async () =>
			{
                var results = await SecureStorage.GetAsync(serviceId);
                if (!String.IsNullOrWhiteSpace(results))
                {
                    try
                    {
                        // A value that fails to parse is logged and treated as empty, so the next
                        // SaveAsync overwrites it with just the new account.
                        return JsonConvert.DeserializeObject<List<Account>>(results);
                    } catch (Exception e)
                    {
                        CoreUtility.Logger.LogError(
                            "DeviceAuthUtility.FindAccountsForServiceAsync", e);
                    }
                }

                return new List<Account>();
			});
        }
    }
}
