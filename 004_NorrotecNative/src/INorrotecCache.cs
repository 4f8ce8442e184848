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
        /// The expiration sets how long an entry under key counts as fresh; fetch supplies new
        /// data; force asks for a fetch whatever the cache state.
        /// </summary>
        Task<List<TAppModel>> FetchAsync<TAppModel>(bool allowStale, string key, TimeSpan expiration, Func<Task<List<TAppModel>>> fetch, bool force = false) where TAppModel : RealmObject;
    }
}
