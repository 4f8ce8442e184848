/*
 * Declares the local store for user, persona, config, app state, missions, monadics, tiles,
 * geography and data-cache records. The replace methods take SDK or UI models, and those that
 * return a result return app models. The Update methods take an Action over an app model and
 * return that model type. The interface extends IDisposable, so the code that holds an instance
 * should dispose it when finished.
 */
using System;
using System.Collections.Generic;
using Realms;
using AppModels = Norrotec.Native.Models.App;
using UiModels = Norrotec.Native.Models.UI;
using SdkModels = Norrotec.SDK.Models;
using PersonaResponse = Norrotec.Native.Models.PersonaResponse;

namespace Norrotec.Native
{
    public interface INorrotecDatabase : IDisposable
    {
        AppModels.User GetUser();

        /// <summary>
        /// shouldReplaceApiKeyAndSecret is required, so every caller chooses whether the stored key
        /// and secret are overwritten.
        /// </summary>
        AppModels.User ReplaceUser(SdkModels.UserSlim user, bool shouldReplaceApiKeyAndSecret);

        AppModels.User UpdateUser(Action<AppModels.User> operation);

        AppModels.PersonaUserData UpdatePersona(PersonaResponse personaData);

        AppModels.PersonaUserData GetPersona();

        /// <summary>
        /// Takes a factory rather than a config, so a default is built only if the implementation
        /// calls the factory.
        /// </summary>
        AppModels.Config EnsureAppConfig(Func<SdkModels.AppConfig> defaultConfig);

        AppModels.Config ReplaceAppConfig(SdkModels.AppConfig config);

        void SetAppConfigDate(DateTimeOffset checked_utc);

        /// <summary>
        /// defaultConfig defaults to null, unlike EnsureAppConfig, where the factory is required.
        /// </summary>
        void EnsureDefaultData(bool force, Func<SdkModels.AppConfig> defaultConfig = null);

        AppModels.State EnsureAppState();

        AppModels.State UpdateAppState(Action<AppModels.State> operation);

        void DeleteMission(string mission_id);

        AppModels.Mission GetMissionById(string mission_id);

        /// <summary>
        /// Takes two lists, not-started missions first and started missions second.
        /// </summary>
        void ReplaceMissions(List<SdkModels.MissionSlim> not_started_missions, List<SdkModels.MissionSlim> have_started_missions);

        List<AppModels.Mission> GetAllMissions();

        List<AppModels.Mission> GetUnstartedMissions();

        List<AppModels.Mission> GetMissionsInProgress();

        bool AreMissionsStale();

        int GetMissionsCount();

        /// <summary>
        /// date_time_opened is nullable, so null is a permitted argument.
        /// </summary>
        void MarkMissionInUse(string mission_id, DateTimeOffset? date_time_opened);

        void MarkMissionHasStarted(string mission_id, bool has_started);

        void ReplaceMonadicVariant(string mission_id, string variant_id);

        List<AppModels.Monadic> GetAllMonadics();

        AppModels.Monadic GetMonadic(string mission_id);

        void DeleteMonadic(string mission_id);

        void DeleteAllOutdatedMonadics();

        List<AppModels.Tile> GetAllTiles();

        List<AppModels.Tile> ReplaceAllTiles(List<UiModels.Tile> tiles);

        /// <summary>
        /// Tiles are addressed here by int position, not by an id.
        /// </summary>
        AppModels.Tile UpdateTile(int position, Action<AppModels.Tile> operation);

        void ReplaceAllCountries(List<SdkModels.Country> countries);

        void ReplaceAllStateProvinces(List<SdkModels.State> states);

        List<AppModels.Country> GetAllCountries();

        List<AppModels.StateProvience> GetAllStateProvincesByCountry(string country_id);

        AppModels.StateProvience GetStateProvinceByStateId(string state_id);

        AppModels.DataCache GetDataCache(string cacheType);

        void ReplaceDataCache(AppModels.DataCache dataCache);

        /// <summary>
        /// Keyed by the same cacheType string that GetDataCache and INorrotecCache.FetchAsync take.
        /// </summary>
        AppModels.DataCache UpdateDataCache(string cacheType, Action<AppModels.DataCache> datacacheOperation);

        /// <summary>
        /// The RealmObject constraint matches the one on INorrotecCache.FetchAsync, so its
        /// TAppModel types also fit these generic calls.
        /// </summary>
        List<TModel> GetAll<TModel>() where TModel : RealmObject;

        void ReplaceAll<TModel>(List<TModel> models) where TModel : RealmObject;
    }
}
