/*
 * Serves lists of Realm objects from a local database and refreshes them through a caller-supplied
 * fetch delegate. Each key has one DataCache row whose cache_date marks the last non-empty fetch.
 * The rows themselves are read per type with GetAll, not per key. FetchAsync chooses between
 * fetching before returning, returning cached rows, or returning cached rows while CacheAsync
 * refreshes them unawaited. Every database access opens its own realm from API.GetDatabase inside
 * a using block.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Models.App;
using Realms;

namespace Norrotec.Native.App.Implementation
{
    public class NorrotecCache : BaseClass, INorrotecCache
    {
        public NorrotecCache() : base("NorrotecCache")
        {
        }

        public Task<List<TAppModel>> FetchAsync<TAppModel>(Boolean allowStale, String key, TimeSpan expiration, Func<Task<List<TAppModel>>> fetch, bool force = false) where TAppModel : RealmObject
        {
            return ExecuteFunctionAsync(nameof(FetchAsync), async () =>
            {
                List<TAppModel> unmanagedData = new List<TAppModel>();
                Boolean isStaleCacheData = false;

                DataCache modelCache;
                using (var realm = API.GetDatabase())
                {
                    // The entry is read in its own short-lived realm and is used after that realm
                    // is disposed.
                    modelCache = realm.GetDataCache(key).ToDisconnectedRealmObject();
                }

                if (modelCache != null)
                {
                    var dif = DateTimeOffset.UtcNow - modelCache.cache_date;
                    // Example: with an expiration of 7 days and a cache_date 8 days ago, the
                    // difference is 8 days, so the data is stale.
                    isStaleCacheData = dif > expiration;
                }

                // Fetches now when forced, when the key has no entry, or when stale data is not
                // allowed. Stale data with allowStale true falls through to the background-refresh
                // branch.
                if (force || modelCache == null || ((isStaleCacheData == true) && (allowStale == false)))
                {
                    var apiModel = await fetch();
                    if (apiModel == null || apiModel.Count == 0)
                    {
                        // A null or empty fetch falls back to cached rows only when stale data is
                        // allowed and the entry is fresh; otherwise an empty list is returned.
                        if ((allowStale == true) && (isStaleCacheData == false))
                        {
                            unmanagedData = GetCachedData<TAppModel>();
                        }

                        return unmanagedData;
                    }

                    if (modelCache == null)
                    {
                        modelCache = new DataCache
                        {
                            cache_type = key,
                            cache_id = Guid.NewGuid().ToString(),
                            cache_date = DateTimeOffset.UtcNow
                            
                        };
                    }
                    else
                    {
                        modelCache.cache_date = DateTimeOffset.UtcNow;
                    }

                    unmanagedData = apiModel.ToDisconnectedRealmObjects();
                    using (var realm = API.GetDatabase())
                    {
                        // Rows and timestamp are written in one realm after a non-empty fetch, so
                        // cache_date moves only when data arrived.
                        realm.ReplaceAll(apiModel);
                        realm.ReplaceDataCache(modelCache);
                    }

                    return unmanagedData;

                }
                else if (isStaleCacheData)
                {
                    // Stale but allowed: the refresh is started without being awaited, and the
                    // current cached rows are returned now.
                    CoreUtility.FireAndForgetTask(() => CacheAsync(key, fetch));
                }

                unmanagedData = GetCachedData<TAppModel>();
                return unmanagedData;

            });
            
        }

        protected Task CacheAsync<TAppModel>(String key, Func<Task<List<TAppModel>>> fetch) where TAppModel : RealmObject
        {
            return ExecuteMethodAsync(nameof(CacheAsync), async () =>
            {
                // A null or empty result leaves both the rows and cache_date as they were.
                var apiModel = await fetch();
                if (apiModel == null || apiModel.Count == 0)
                {
                    return;
                }

                using (var realm = API.GetDatabase())
                {
                    var modelCache = realm.UpdateDataCache(key, mc =>
                    {
                        mc.cache_date = DateTimeOffset.UtcNow;
                    });
                    realm.ReplaceAll(apiModel);
                    realm.ReplaceDataCache(modelCache);
                }
            });

        }

        private List<TAppModel> GetCachedData<TAppModel>() where TAppModel : RealmObject
        {
            return ExecuteFunction(nameof(GetCachedData), () =>
            {
                using (var realm = API.GetDatabase())
                {
                    return realm.GetAll<TAppModel>().ToDisconnectedRealmObjects();
                }
            });
        }


    }
}
