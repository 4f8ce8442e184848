/*
 * Keeps the app's local data in a Realm database: single user, persona, config and state records,
 * the mission list, per-mission monadic variant assignments, tiles, country and state lookup
 * lists, and data caches keyed by type. Each public call wraps its body in the base class's
 * ExecuteFunction or ExecuteMethod under its own name, and each change runs inside Realm.Write so
 * it commits as one transaction. Single records are found by their SINGLE_ID key and either
 * changed in place or added when missing, while most lists are replaced wholesale.
 * MarkMissionInUse stamps a time that ReplaceMissions later reads to decide which stored missions
 * survive a refresh. The instance keeps the Realm given to its constructor and disposes it in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Realms;
using Norrotec.Native.App.Implementation;
using Norrotec.Native.Core;
using Norrotec.Native.Models.App;
using Norrotec.SDK.Models;
using User = Norrotec.Native.Models.App.User;
using Mission = Norrotec.Native.Models.App.Mission;

namespace Norrotec.Native
{
    public class NorrotecDatabase : BaseClass, INorrotecDatabase
    {
        /// <summary>
        /// Static and public, so setting it affects every instance at once; while true,
        /// ReplaceMissions and DeleteMission leave stored missions untouched.
        /// </summary>
        public static bool ADHOC_DEBUGGING = false;

        public NorrotecDatabase(Realm realm) : base(nameof(NorrotecDatabase))
        {
            Realm = realm;
        }

        /// <summary>
        /// Replaced with the result of DisposeSafe when the instance is disposed, so calls made
        /// after Dispose use that value.
        /// </summary>
        public Realm Realm { get; protected set; }

        public User GetUser()
        {
            return ExecuteFunction(nameof(GetUser), () =>
            {
                var user = Realm.Find<User>(User.SINGLE_ID);
                return user;
            });
        }

        /// <summary>
        /// When shouldReplaceApiKeyAndSecret is false and a user is already stored, the stored
        /// api_key and api_secret are copied onto the incoming object before mapping, so a payload
        /// without credentials does not drop them. The copy changes the caller's object as well.
        /// </summary>
        public User ReplaceUser(SDK.Models.UserSlim user, bool shouldReplaceApiKeyAndSecret)
        {
            return ExecuteFunction(nameof(ReplaceUser), () =>
            {
                var existing = Realm.Find<User>(User.SINGLE_ID);

                Realm.Write(() =>
                {
                    if (!shouldReplaceApiKeyAndSecret && existing != null)
                    {
                        user.api_key = existing.api_key;
                        user.api_secret = existing.api_secret;
                    }

                    // Only a brand-new record is added below; for an existing record this block
                    // adds nothing itself, so any change to it comes from the mapping call, which
                    // receives the stored object while the transaction is open.
                    var updated = SDKMapping.ToAppModel(user, existing);

                    if (existing == null)
                    {
                        Realm.Add(updated);
                    }
                });
                // Re-reads by key after the transaction commits, so callers get the stored object
                // and not the mapped instance.
                return GetUser();
            });
        }

        /// <summary>
        /// Returns the stored user after running the operation inside a write transaction, so the
        /// callback may set fields on it directly. If no user is stored, the callback receives
        /// null.
        /// </summary>
        public User UpdateUser(Action<User> operation)
        {
            return ExecuteFunction(nameof(UpdateUser), () =>
            {
                var existing = GetUser();

                Realm.Write(() =>
                {
                    operation.Invoke(existing);
                });
                return existing;
            });
        }

        /// <summary>
        /// Stores the enum as its int value and sets the attempt count, which may be null; nothing
        /// happens when no user is stored.
        /// </summary>
        public void UserVerificationUpdate(VerificationStatus verificationStatus, int? verificaitonAttempts)
        {
            ExecuteMethod(nameof(UserVerificationUpdate), () =>
            {
                var existing = GetUser();

                if (existing != null)
                {
                    Realm.Write(() =>
                    {
                        existing.verification_status = (int)verificationStatus;
                        existing.verification_attempt = verificaitonAttempts;
                    });
                }
            });
        }

        public PersonaUserData GetPersona()
        {
            return ExecuteFunction(nameof(GetPersona), () =>
            {
                return Realm.Find<PersonaUserData>(PersonaUserData.SINGLE_ID);
            });
        }

        /// <summary>
        /// Same find, map and add-if-missing pattern as ReplaceUser, then re-reads the persona by
        /// its single key after the commit.
        /// </summary>
        public PersonaUserData UpdatePersona(Models.PersonaResponse personaData)
        {
            return ExecuteFunction(nameof(UpdatePersona), () =>
            {
                var existing = Realm.Find<PersonaUserData>(PersonaUserData.SINGLE_ID);

                Realm.Write(() =>
                {
                    var updated = SDKMapping.ToAppModel(personaData, existing);

                    if (existing == null)
                    {
                        Realm.Add(updated);
                    }
                });

                return Realm.Find<PersonaUserData>(PersonaUserData.SINGLE_ID);
            });
        }

        /// <summary>
        /// Creates a config only when none is stored and a creator is supplied; with a null creator
        /// and no stored config the result is null.
        /// </summary>
        public Config EnsureAppConfig(Func<AppConfig> defaultConfigCreator)
        {
            return ExecuteFunction(nameof(EnsureAppConfig), () =>
            {
                var config = Realm.Find<Config>(Config.SINGLE_ID);

                if (config == null && defaultConfigCreator != null)
                {
                    Realm.Write(() =>
                    {
                        var created = SDKMapping.ToAppModel(defaultConfigCreator(), null);
                        // A default config gets no checked time, which separates it from a config
                        // written by ReplaceAppConfig, where the time is set to now.
                        created.checked_utc = null;
                        Realm.Add(created);
                    });

                    config = Realm.Find<Config>(Config.SINGLE_ID);
                }

                return config;
            });
        }

        public Config ReplaceAppConfig(SDK.Models.AppConfig config)
        {
            return ExecuteFunction(nameof(ReplaceAppConfig), () =>
            {
                var existing = Realm.Find<Config>(Config.SINGLE_ID);

                Realm.Write(() =>
                {
                    var updated = SDKMapping.ToAppModel(config, existing);
                    // Marks the moment this config was last taken from the server model;
                    // SetAppConfigDate can later move this value without replacing the config.
                    updated.checked_utc = DateTimeOffset.UtcNow;

                    if (existing == null)
                    {
                        Realm.Add(updated);
                    }
                });

                return Realm.Find<Config>(Config.SINGLE_ID);
            });
        }

        /// <summary>
        /// Does nothing when no config is stored yet.
        /// </summary>
        public void SetAppConfigDate(DateTimeOffset checked_utc)
        {
            ExecuteMethod(nameof(SetAppConfigDate), () =>
            {
                var existing = Realm.Find<Config>(Config.SINGLE_ID);
                if (existing != null)
                {
                    Realm.Write(() =>
                    {
                        existing.checked_utc = checked_utc;
                    });
                }
            });
        }

        /// <summary>
        /// Builds missions from both incoming lists, removes stored missions that are not held in
        /// use, then adds only incoming missions whose mission_id is not still stored, all in one
        /// transaction.
        /// </summary>
        public void ReplaceMissions(List<MissionSlim> not_started_missions, List<MissionSlim> have_started_missions)
        {
            ExecuteMethod(nameof(ReplaceMissions), () =>
            {
                Realm.Write(() =>
                {
                    // The transaction is still opened and committed, just with no changes.
                    if (ADHOC_DEBUGGING)
                    {
                        return;
                    }

                    // prepping the incoming missions
                    var newMissions = new List<Mission>();

                    foreach (var m in not_started_missions)
                    {
                        // Missions from the first list are stored as not started and those from
                        // the second as started, which decides whether they show up in
                        // GetUnstartedMissions or GetMissionsInProgress.
                        newMissions.Add(SDKMapping.ToAppModel(m, false, null));
                    }

                    foreach (var m in have_started_missions)
                    {
                        newMissions.Add(SDKMapping.ToAppModel(m, true, null));
                    }

                    // delete everything that is stale  outside of the last 15 minutes
                    var fifteenMinutesAgoUTC = DateTimeOffset.UtcNow.AddMinutes(-15);
                    var nowUTC = DateTimeOffset.UtcNow;

                    // A mission survives only if its in_use time falls within the last fifteen
                    // minutes. For example, at 12:00 the cutoff is 11:45: in_use 11:50 is kept,
                    // 11:30 is removed, a time after 12:00 is removed, and null is removed.
                    var staleMissions = Realm.All<Mission>()
                        .Where(x => x.in_use == null || x.in_use < fifteenMinutesAgoUTC || x.in_use > nowUTC)
                        .ToList();

                    foreach (var m in staleMissions)
                    {
                        Realm.Remove(m);
                    }

                    // get all missions from the database
                    var existingMissions = Realm.All<Mission>().ToList();
                    
                    // add UN-IN-DB missions
                    foreach (var incoming_mission in newMissions)
                    {
                        // A surviving in-use mission is kept as stored and the incoming copy with
                        // the same id is dropped. The snapshot is taken before any adds, so this
                        // only compares against stored records, not among the incoming missions.
                        var match = existingMissions.FirstOrDefault(x => x.mission_id == incoming_mission.mission_id);
                        if (match == null)
                        {
                            Realm.Add(incoming_mission);
                        }
                    }
                    
                    // debugging
                    var debug1 = Realm.All<Mission>().ToList();
                    var debug2 = Realm.All<Mission>().Where(a => a.in_use != null).ToList();

                    foreach (var a in debug2)
                    {
                        System.Diagnostics.Debug.WriteLine(SDKMapping.ToUIModel(a).stamp_utc.ToLocalTime().ToString());
                    }
                });
            });
        }
        
        /// <summary>
        /// The lookup runs outside the transaction and the removal inside it; an unknown id does
        /// nothing.
        /// </summary>
        public void DeleteMission(string mission_id)
        {
            ExecuteMethod(nameof(DeleteMission), () =>
            {
                if (ADHOC_DEBUGGING)
                {
                    return;
                }

                var found = Realm.Find<Mission>(mission_id);
                if (found != null)
                {
                    Realm.Write(() =>
                    {
                        Realm.Remove(found);
                    });
                }
            });
        }

        public Mission GetMissionById(string mission_id)
        {
            return ExecuteFunction(nameof(GetMissionById), () =>
            {
                return Realm.Find<Mission>(mission_id);
            });
        }

        /// <summary>
        /// Not-started missions only, highest weight first and, for equal weights, the newest
        /// stamp_utc first.
        /// </summary>
        public List<Mission> GetUnstartedMissions()
        {
            return ExecuteFunction(nameof(GetUnstartedMissions), () =>
            {
                var missions = Realm.All<Mission>()
                    .Where(x => x.has_started == false)
                    .OrderByDescending(x => x.weight)
                    .ThenByDescending(x => x.stamp_utc)
                    .ToList();

                return missions;
            });
        }

        /// <summary>
        /// Started missions limited to four mission_kind values, ordered by ascending weight and
        /// then newest stamp_utc first.
        /// </summary>
        public List<Mission> GetMissionsInProgress()
        {
            return ExecuteFunction(nameof(GetMissionsInProgress), () =>
            {
                var missions = Realm.All<Mission>()
                    .Where(x => x.has_started == true && (x.mission_kind == 3 || x.mission_kind == 2 || x.mission_kind == 5 || x.mission_kind == 7))
                    .OrderBy(x => x.weight)
                    .ThenByDescending(x => x.stamp_utc)
                    .ToList();

                return missions;
            });
        }
        
        public List<Mission> GetAllMissions()
        {
            return ExecuteFunction(nameof(GetAllMissions), () =>
            {
                return Realm.All<Mission>().ToList();
            });
        }

        /// <summary>
        /// Stale when no retrieval time has been recorded in the app state, or when the time since
        /// it, measured in TotalMinutes, is greater than the StaleMissionsSeconds value from the
        /// app config. EnsureAppState may create the state record first.
        /// </summary>
        public bool AreMissionsStale()
        {
            return ExecuteFunction(nameof(AreMissionsStale), () =>
            {
                var state = EnsureAppState();
                return !state.MissionsRetrievedUTC.HasValue || (DateTimeOffset.UtcNow - state.MissionsRetrievedUTC.Value).TotalMinutes > API.Application.AppConfig.StaleMissionsSeconds;
            });
        }

        public int GetMissionsCount()
        {
            return ExecuteFunction(nameof(GetMissionsCount), () =>
            {
                return Realm.All<Mission>().Count();
            });
        }

        /// <summary>
        /// The stamp drives the retention rule in ReplaceMissions: a mission stamped within the
        /// last fifteen minutes survives a refresh, while passing null lets the next refresh remove
        /// it.
        /// </summary>
        public void MarkMissionInUse(string mission_id, DateTimeOffset? date_time_mark)
        {
            ExecuteMethod(nameof(MarkMissionInUse), () =>
            {
                Realm.Write(() =>
                {
                    // The lookup runs inside the open transaction so the returned object can be
                    // changed there; an unknown id does nothing.
                    var found = GetMissionById(mission_id);
                    if (found != null)
                    {
                        found.in_use = date_time_mark;
                    }
                });
                
            });
        }

        /// <summary>
        /// Switching this flag moves the mission between the unstarted and in-progress queries.
        /// </summary>
        public void MarkMissionHasStarted(string mission_id, bool has_started)
        {
            ExecuteMethod(nameof(MarkMissionHasStarted), () =>
            {
                Realm.Write(() =>
                {
                    var found = GetMissionById(mission_id);
                    if (found != null)
                    {
                        found.has_started = has_started;
                    }
                });
            });
        }

        /// <summary>
        /// Upserts the assignment keyed by mission_id and stamps it with the current time, then
        /// prunes old assignments in a second transaction after the first has committed.
        /// </summary>
        public void ReplaceMonadicVariant(string mission_id, string variant_id)
        {
            ExecuteMethod(nameof(ReplaceMonadicVariant), () =>
            {
                Realm.Write(() =>
                {
                    var existing = GetMonadic(mission_id);
                    if (existing != null)
                    {
                        existing.monadic_variant_id = variant_id;
                        existing.assigned_stamp_utc = DateTimeOffset.UtcNow;
                    }
                    else
                    {
                        var monadic = new Monadic
                        {
                            mission_id = mission_id,
                            monadic_variant_id = variant_id,
                            assigned_stamp_utc = DateTimeOffset.UtcNow
                        };
                        Realm.Add(monadic);
                    }
                });
                DeleteAllOutdatedMonadics();
            });
        }

        /// <summary>
        /// The cutoff is exactly three days before now. An assignment stamped 72 hours and one
        /// minute ago is removed, and one stamped 71 hours ago is kept.
        /// </summary>
        public void DeleteAllOutdatedMonadics()
        {
            ExecuteMethod(nameof(DeleteAllOutdatedMonadics), () =>
            {
                /*
                 * If the iPad is left in a mission, regardless of what variant as assigned, if it's left for 
                 * more than 3 days, we should flush clear that out here.
                 */

                Realm.Write(() =>
                {
                    var outdatedOffset = DateTimeOffset.UtcNow.AddDays(-3);

                    var outdatedMonadics = Realm.All<Monadic>().Where(m => m.assigned_stamp_utc < outdatedOffset).ToList();

                    foreach (var monadic in outdatedMonadics)
                    {
                        Realm.Remove(monadic);
                    }
                });
            });
        }

        public List<Monadic> GetAllMonadics()
        {
            return ExecuteFunction(nameof(GetAllMonadics), () =>
            {
                return Realm.All<Monadic>().ToList();
            });
        }

        public Monadic GetMonadic(string mission_id)
        {
            return ExecuteFunction(nameof(GetMonadic), () =>
            {
                return Realm.Find<Monadic>(mission_id);
            });
        }
        
        /// <summary>
        /// The lookup runs outside the transaction and the removal inside it; an unknown id does
        /// nothing.
        /// </summary>
        public void DeleteMonadic(string mission_id)
        {
            ExecuteMethod(nameof(DeleteMonadic), () =>
            {
                var found = Realm.Find<Monadic>(mission_id);
                if (found != null)
                {
                    Realm.Write(() =>
                    {
                        Realm.Remove(found);
                    });
                }
            });
        }

        /// <summary>
        /// Only tiles not yet marked complete, in whatever order the store returns them.
        /// </summary>
        public List<Tile> GetActiveTiles()
        {
            return ExecuteFunction(nameof(GetActiveTiles), () =>
            {
                return Realm.All<Tile>()
                    .Where(x => x.complete == false)
                    .ToList();
            });
        }

        public List<Tile> GetAllTiles()
        {
            return ExecuteFunction(nameof(GetAllTiles), () =>
            {
                return Realm.All<Tile>()
                    .OrderBy(x => x.position)
                    .ToList();
            });
        }

        /// <summary>
        /// Clears every tile and adds the mapped replacements in one transaction, so readers never
        /// see a half-replaced set. Tiles that map to null are skipped, and the result is re-read
        /// in position order.
        /// </summary>
        public List<Tile> ReplaceAllTiles(List<Models.UI.Tile> tiles)
        {
            return ExecuteFunction(nameof(ReplaceAllTiles), () =>
            {
                Realm.Write(() =>
                {
                    Realm.RemoveAll<Tile>();

                    foreach (var t in tiles)
                    {
                        var app = _UIMapping.ToAppModel(t);
                        if (app != null)
                        {
                            Realm.Add(app);
                        }
                    }
                });

                return GetAllTiles();
            });
        }

        /// <summary>
        /// Tiles are looked up by position as their key; the operation runs inside a write
        /// transaction and receives null when no tile has that position.
        /// </summary>
        public Tile UpdateTile(int position, Action<Tile> operation)
        {
            return ExecuteFunction(nameof(UpdateTile), () =>
            {
                var existing = Realm.Find<Tile>(position);

                Realm.Write(() =>
                {
                    operation.Invoke(existing);
                });
                return existing;
            });
        }

        /// <summary>
        /// Creates a default state record on first use, so callers such as AreMissionsStale and
        /// UpdateAppState always get a record back.
        /// </summary>
        public Models.App.State EnsureAppState()
        {
            return ExecuteFunction(nameof(EnsureAppState), () =>
           {
               var existing = Realm.Find<Models.App.State>(Models.App.State.SINGLE_ID);

               if (existing == null)
               {
                   Realm.Write(() =>
                   {
                       // Assigns the captured variable inside the transaction, so the method
                       // returns the object that was just added.
                       existing = new Models.App.State();
                       Realm.Add(existing);
                   });
               }

               return existing;
           });
        }

        /// <summary>
        /// Changes made by the operation are saved when the transaction commits, and the same
        /// object is returned.
        /// </summary>
        public Models.App.State UpdateAppState(Action<Models.App.State> operation)
        {
            return ExecuteFunction(nameof(UpdateAppState), () =>
            {
                var existing = EnsureAppState();

                Realm.Write(() =>
                {
                    operation.Invoke(existing);
                });
                return existing;
            });
        }

        #region Helper Types
        /// <summary>
        /// Clears all countries and adds the mapped ones in one transaction; countries that map to
        /// null are skipped. An empty list leaves the table empty.
        /// </summary>
        public void ReplaceAllCountries(List<SDK.Models.Country> countries)
        {
            ExecuteMethod(nameof(ReplaceAllCountries), () =>
            {
                Realm.Write(() =>
                {
                    Realm.RemoveAll<Models.App.Country>();

                    foreach (var c in countries)
                    {
                        var app = SDKMapping.ToAppModel(c);
                        if (app != null)
                        {
                            Realm.Add(app);
                        }
                    }
                });
            });
        }

        /// <summary>
        /// Same clear-and-refill pattern as ReplaceAllCountries, applied to the state and province
        /// table.
        /// </summary>
        public void ReplaceAllStateProvinces(List<SDK.Models.State> states)
        {
            ExecuteMethod(nameof(ReplaceAllStateProvinces), () =>
            {
                Realm.Write(() =>
                {
                    Realm.RemoveAll<Models.App.StateProvience>();

                    foreach (var st in states)
                    {
                        var app = SDKMapping.ToAppModel(st);
                        if (app != null)
                        {
                            Realm.Add(app);
                        }
                    }
                });
            });
        }

        public List<Models.App.Country> GetAllCountries()
        {
            return ExecuteFunction(nameof(GetAllCountries), () =>
            {
                var cs = Realm.All<Models.App.Country>()
                .OrderBy(x => x.priority)
                .ToList();

                return cs;
            });
        }

        public List<StateProvience> GetAllStateProvincesByCountry(string country_id)
        {
            return ExecuteFunction(nameof(GetAllStateProvincesByCountry), () =>
            {
                // Filters by exact country_id and sorts by state_short; an unknown country gives
                // an empty list.
                var sps = Realm.All<Models.App.StateProvience>().Where(x => x.country_id == country_id).OrderBy(x => x.state_short).ToList();

                return sps;
            });
        }

        public StateProvience GetStateProvinceByStateId(string state_id)
        {
            return ExecuteFunction(nameof(GetStateProvinceByStateId), () =>
            {
                // Returns the first row with that state_id, or null when there is none.
                var sp = Realm.All<Models.App.StateProvience>().Where(x => x.state_id == state_id).FirstOrDefault();

                return sp;
            });
        }

        public List<Models.App.Ethnicity> GetAllEthnicities()
        {
            return ExecuteFunction(nameof(GetAllEthnicities), () =>
            {
                var es = Realm.All<Models.App.Ethnicity>().OrderBy(t => t.priority).ToList();

                return es;
            });
        }
        
        public List<TModel> GetAll<TModel>()
            where TModel : RealmObject
        {
            return ExecuteFunction(nameof(GetAll), () =>
            {
                var stuffs = Realm.All<TModel>().ToList();

                return stuffs;
            });
        }

        /// <summary>
        /// Removes every stored object of the type, then adds the supplied objects themselves, so
        /// after the commit the caller's instances are the managed copies.
        /// </summary>
        public void ReplaceAll<TModel>(List<TModel> models)
            where TModel : RealmObject
        {
            ExecuteMethod(nameof(ReplaceAll), () =>
            {
                Realm.Write(() =>
                {
                    Realm.RemoveAll<TModel>();
                    foreach (var mod in models)
                    {
                        Realm.Add(mod);
                    }
                });
            });
        }

        public DataCache GetDataCache(string cacheType)
        {
            return ExecuteFunction(nameof(GetDataCache), () =>
            {
                // Matches on cache_type and returns the first hit, or null.
                var data = Realm.All<DataCache>().Where(t => t.cache_type == cacheType).FirstOrDefault();
                return data;
            });
        }

        public void ReplaceDataCache(DataCache dataCache)
        {
            ExecuteMethod(nameof(ReplaceDataCache), () =>
            {
                // Matches on cache_id, unlike the readers here, which go by cache_type; an
                // existing row is removed and the new one added in a single transaction.
                var existing = Realm.All<DataCache>().Where(t => t.cache_id == dataCache.cache_id).FirstOrDefault();

                Realm.Write(() =>
                {
                    if (existing != null)
                    {
                        Realm.Remove(existing);
                    }
                    Realm.Add(dataCache);
                });
            });
        }

        /// <summary>
        /// Runs the lookup inside the open transaction so the date can be set on the live object;
        /// nothing happens when no cache of that type exists.
        /// </summary>
        public void UpdateDataCacheDate(string cacheType, DateTimeOffset dateTime)
        {
            ExecuteMethod(nameof(UpdateDataCacheDate), () =>
            {
                Realm.Write(() =>
                {
                    var cache = GetDataCache(cacheType);
                    if (cache != null)
                    {
                        cache.cache_date = dateTime;
                    }
                });
            });
        }
        #endregion

        /// <summary>
        /// Runs three independent checks. Countries and states are refilled from defaults when
        /// forced or empty. For config, EnsureAppConfig only creates a record when none exists, so
        /// forcing does not overwrite a stored config.
        /// </summary>
        public void EnsureDefaultData(bool force, Func<AppConfig> defaultConfig = null)
        {
            ExecuteMethod(nameof(EnsureDefaultData), () =>
            {
                if (force || Realm.All<Models.App.Country>().FirstOrDefault() == null)
                {
                    // The defaults depend on whether the app runs as production.
                    var countries = new DefaultData().DefaultCountries(AppAssumptions.IsProduction);
                    ReplaceAllCountries(countries);
                }

                if (force || Realm.All<StateProvience>().FirstOrDefault() == null)
                {
                    var states = new DefaultData().DefaultStates(AppAssumptions.IsProduction);
                    ReplaceAllStateProvinces(states);
                }

                if (force || Realm.Find<Config>(Config.SINGLE_ID) == null)
                {
                    EnsureAppConfig(defaultConfig);
                }
            });
        }

        /// <summary>
        /// Guards the dispose logic so a second Dispose call does nothing.
        /// </summary>
        bool _hasDisposed = false;
        protected virtual void Dispose(bool disposing)
        {
            ExecuteMethod(nameof(Dispose), () =>
            {
                if (!_hasDisposed)
                {
                    if (disposing)
                    {
                        // The handle is released only on an explicit Dispose, and the property
                        // takes the value DisposeSafe returns.
                        Realm = Realm.DisposeSafe();
                    }
                    _hasDisposed = true;
                }
            });
        }

        public void Dispose()
        {
            ExecuteMethod(nameof(Dispose), () =>
            {
                Dispose(true);
            });
        }

        /// <summary>
        /// Runs the operation inside a write transaction on the cache found by type, which may be
        /// null, then re-reads that cache after the commit.
        /// </summary>
        public DataCache UpdateDataCache(string cacheType, Action<DataCache> datacacheOperation)
        {
            return ExecuteFunction(nameof(UpdateDataCache), () =>
            {
                Realm.Write(() =>
                {
                    var cache = GetDataCache(cacheType);
                    datacacheOperation.Invoke(cache);
                });
                return GetDataCache(cacheType);
            });
        }
    }
}
