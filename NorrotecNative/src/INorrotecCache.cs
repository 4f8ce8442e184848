using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Realms;

namespace Norrotec.Native
{
    /// <summary>
    /// Shared cache for lists of Realm objects, keyed by a string.
    /// </summary>
    public interface INorrotecCache
    {
        /// <summary>
        /// allowedDurationSinceLastFetch sets how long an entry under cacheType counts as fresh;
        /// provideItems supplies new data; forceRefresh asks for a fetch whatever the cache state.
        /// </summary>
        Task<List<TAppModel>> FetchAsync<TAppModel>(bool allowStale, string cacheType, TimeSpan allowedDurationSinceLastFetch, Func<Task<List<TAppModel>>> provideItems, bool forceRefresh = false) where TAppModel : RealmObject;
    }
}
