/*
 * Stores the app's preferences as one JSON file in the app data directory and exposes each setting
 * through a getter and a setter. There is no in-memory cache: every getter reads and deserializes
 * the whole file through GetAppPreferences. Every setter does the same, changes one field and
 * writes the whole object back through SaveAppPreferences. The two writes of a setter and of any
 * other caller are not coordinated. When the file is missing, blank or fails to read or parse, the
 * hard-coded defaults in GetAppPreferences are used instead. DeleteAppPreferences removes the
 * file, so later reads fall back to those defaults.
 */
using System;
using System.IO;

using Newtonsoft.Json;


using Xamarin.Essentials;

namespace Norrotec.Native.Core.AppPreferences
{
    public static class AppPreferencesUtility
    {
        /// <summary>
        /// The result depends only on the platform's app data directory and a fixed file name, so
        /// every call returns the same path.
        /// </summary>
        public static string GetFilePath()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.GetFilePath", () =>
            {
                return Path.Combine(FileSystem.AppDataDirectory, AppAssumptions.APP_PREFERENCES_FILENAME);
            });
        }

        public static string GetSmsVerificationPhoneNumber()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.GetSmsVerificationPhoneNumber", () =>
            {
                return GetAppPreferences().sms_verification_phone_number;
            });
        }

        /// <summary>
        /// This is a read-modify-write of the whole file, and each of the other setters below
        /// follows the same pattern.
        /// </summary>
        public static void SetSmsVerificationPhoneNumber(string phoneNumber)
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetSmsVerificationPhoneNumber", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.sms_verification_phone_number = phoneNumber;
                SaveAppPreferences(prefs);
            });
        }

        public static bool GetHasStartedSmsVerification()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.GetHasStartedSmsVerification", () =>
            {
                return GetAppPreferences().has_started_sms_verification;
            });
        }

        public static void SetHasStartedSmsVerification(bool hasStarted)
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetHasStartedSmsVerification", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.has_started_sms_verification = hasStarted;
                SaveAppPreferences(prefs);
            });
        }

        public static bool GetHasSentVerificationCode()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.GetHasSentVerificationCode", () =>
            {
                return GetAppPreferences().has_sent_verification_code;
            });
        }

        public static void SetHasSentVerificationCode(bool hasSentCode)
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetHasSentVerificationCode", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.has_sent_verification_code = hasSentCode;
                SaveAppPreferences(prefs);
            });
        }

        /// <summary>
        /// Null means no send date is stored, either because none was ever saved or because
        /// ResetSmsVerificationData cleared it.
        /// </summary>
        public static DateTime? GetVerificationCodeSentDate()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.GetVerificationCodeSentDate", () =>
            {
                return GetAppPreferences().verification_code_sent_date;
            });
        }

        public static void SetVerificationCodeSentDate(DateTime? sentDate)
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetVerificationCodeSentDate", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.verification_code_sent_date = sentDate;
                SaveAppPreferences(prefs);
            });
        }

        /// <summary>
        /// With no saved file the defaults already give is_production a value, so this reports
        /// false only when a saved file holds a null is_production.
        /// </summary>
        public static bool IsEnvironmentSet()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.IsEnvironmentSet", () =>
            {
                return GetAppPreferences().is_production.HasValue;
            });
        }

        public static void SetEnvironment(bool isProduction)
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetEnvironment", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.is_production = isProduction;
                SaveAppPreferences(prefs);
            });
        }

        /// <summary>
        /// An unset is_production counts as production, so the fallback is the production
        /// environment rather than the other one.
        /// </summary>
        public static bool IsProductionEnvironment()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.IsProductionEnvironment", () =>
            {
                AppPreferences prefs = GetAppPreferences();

                if (!prefs.is_production.HasValue)
                {
                    return true;
                }

                return prefs.is_production.Value;
            });
        }

        /// <summary>
        /// On Android the flag is saved as true, and the copy already read is also set to true.
        /// Without that second step this call would return the stale value read before the save.
        /// </summary>
        public static bool HasPromptedForPushNotifications()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.HasPromptedForPushNotifications", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                if (DeviceInfo.Platform.Equals(DevicePlatform.Android))
                {
                    //ANDROID DOESN'T REQUIRE US TO ASK FOR PERMISSION
                    SetHasPromptedForPushNotifications();
                    prefs.has_prompted_for_push_notifications = true;
                }

                return prefs.has_prompted_for_push_notifications;
            });
        }

        public static void SetHasPromptedForPushNotifications()
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetHasPromptedForPushNotifications", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.has_prompted_for_push_notifications = true;
                SaveAppPreferences(prefs);
            });
        }

        /// <summary>
        /// Uses the same Android handling as HasPromptedForPushNotifications: the flag is saved as
        /// true and the in-hand copy is updated so this call already returns true.
        /// </summary>
        public static bool HasShownPushNotificationsPopup()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.HasShownPushNotificationsPopup", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                if (DeviceInfo.Platform.Equals(DevicePlatform.Android))
                {
                    //ANDROID DOESN'T REQUIRE US TO ASK FOR PERMISSION
                    SetHasShownPushNotificationsPopup();
                    prefs.has_shown_push_notification_popup = true;
                }

                return prefs.has_shown_push_notification_popup;
            });
        }

        public static void SetHasShownPushNotificationsPopup()
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetHasShownPushNotificationsPopup", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.has_shown_push_notification_popup = true;
                SaveAppPreferences(prefs);
            });
        }

        public static void SetUserWantReviewPrompt(bool showPrompt)
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetUserWantReviewPrompt", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.does_user_want_prompt = showPrompt;
                SaveAppPreferences(prefs);
            });
        }

        public static bool DoesUserWantReviewPrompt()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.DoesUserWantReviewPrompt", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                return prefs.does_user_want_prompt;
            });
        }

        /// <summary>
        /// Clearing to null makes GetLastReviewPromptDate return DateTimeOffset.MinValue, so an
        /// elapsed-time check against it sees a very long gap.
        /// </summary>
        public static void ResetLastReviewPromptDate()
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.ResetLastReviewPromptDate", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.last_prompt_timeoffset = null;
                SaveAppPreferences(prefs);
            });
        }

        /// <summary>
        /// Each of the four setters reads and saves the file on its own, so the fields are not
        /// written as one unit and the file is rewritten four times. The phone number becomes an
        /// empty string, not null.
        /// </summary>
        public static void ResetSmsVerificationData()
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.ResetSmsVerificationData", () =>
            {
                SetHasStartedSmsVerification(false);
                SetSmsVerificationPhoneNumber(string.Empty);
                SetVerificationCodeSentDate(null);
                SetHasSentVerificationCode(false);
            });
        }

        /// <summary>
        /// Stored in UTC, so comparisons against it do not depend on the device's time zone.
        /// </summary>
        public static void SetLastReviewPromptDateNow()
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetLastReviewPromptDateNow", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.last_prompt_timeoffset = DateTimeOffset.UtcNow;
                SaveAppPreferences(prefs);
            });
        }

        /// <summary>
        /// An unset date comes back as default(DateTimeOffset), which is DateTimeOffset.MinValue
        /// with a zero offset, not as null.
        /// </summary>
        public static DateTimeOffset GetLastReviewPromptDate()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.GetLastReviewPromptDate", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                return prefs.last_prompt_timeoffset.GetValueOrDefault();
            });
        }

        public static void SetFirstReviewPomptSeen(bool firstSeen)
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetFirstReviewPomptSeen", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.has_first_prompt_been_seen = firstSeen;
                SaveAppPreferences(prefs);
            });
        }

        public static bool HasFirstReviewPromptBeenSeen()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.HasFirstReviewPromptBeenSeen", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                return prefs.has_first_prompt_been_seen;
            });
        }

        public static void SetUserRatedApp(bool didRate)
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetUserRatedApp", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.has_user_rated_app = didRate;
                SaveAppPreferences(prefs);
            });
        }

        /// <summary>
        /// The file is rewritten only when a token with visible characters exists. A null, empty or
        /// whitespace-only token is left as it is and nothing is saved.
        /// </summary>
        public static void ClearReferralToken()
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.ClearReferralToken", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                if (!string.IsNullOrWhiteSpace(prefs.referral_token))
                {
                    prefs.referral_token = null;
                    SaveAppPreferences(prefs);
                }
            });
        }

        public static string GetReferralToken()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.GetReferralToken", () =>
            {
                return GetAppPreferences().referral_token;
            });
        }

        public static void SetReferralToken(string token)
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetReferralToken", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.referral_token = token;
                SaveAppPreferences(prefs);
            });
        }

        public static bool HasUserRatedApp()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.HasUserRatedApp", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                return prefs.has_user_rated_app;
            });
        }

        /// <summary>
        /// Builds the default preferences first so that every failure path has something to return.
        /// Note that these defaults are not merged into a file that parses: fields missing from
        /// that JSON get whatever the AppPreferences type itself gives them.
        /// </summary>
        public static AppPreferences GetAppPreferences()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.GetAppPreferences", () =>
            {
                var defaultPreferences = new AppPreferences()
                {
                    has_first_prompt_been_seen = false,
                    has_user_rated_app = false,
                    does_user_want_prompt = true,
                    force_cache_refresh_on_next_run = false
                };

                // Without a saved file, the environment follows AppAssumptions.IsProduction, so a
                // fresh install reports the build's own environment.
                if (AppAssumptions.IsProduction)
                {
                    defaultPreferences.is_production = true;
                }
                else
                {
                    defaultPreferences.is_production = false;
                }

                string path = GetFilePath();
                if (File.Exists(path))
                {
                    try
                    {
                        string jsonConfig = File.ReadAllText(path);
                        // A file that exists but holds only whitespace is treated like a missing
                        // file.
                        if (string.IsNullOrWhiteSpace(jsonConfig))
                        {
                            return defaultPreferences;
                        }

                        // The deserialized object is returned as-is, replacing the defaults
                        // completely rather than filling in their gaps.
                        return JsonConvert.DeserializeObject<AppPreferences>(jsonConfig);
                    }
                    catch (Exception ex)
                    {
                        // Read and parse errors are logged and swallowed, and control falls
                        // through to return the defaults, so a corrupt file behaves like no file.
                        CoreUtility.Logger.LogError("AppPreferencesUtility.GetAppPreferences", ex);
                    }
                }

                return defaultPreferences;
            });
        }

        /// <summary>
        /// Overwrites the whole file with the full serialized object; any fields the caller did not
        /// load are lost.
        /// </summary>
        public static void SaveAppPreferences(AppPreferences appPreferences)
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SaveAppPreferences", () =>
            {
                // Serialization runs outside the try, so only file-write errors are caught and
                // logged here.
                string jsonConfig = JsonConvert.SerializeObject(appPreferences);
                string appSettingsPath = GetFilePath();
                try
                {
                    File.WriteAllText(appSettingsPath, jsonConfig);
                }
                catch (Exception ex)
                {
                    CoreUtility.Logger.LogError("AppPreferencesUtility.SaveAppPreferences", ex);
                }
            });
        }

        public static void DeleteAppPreferences()
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.DeleteAppPreferences", () =>
            {
                string appSettingsPath = GetFilePath();

                try
                {
                    // File.Delete does not throw when the file is absent, so calling this twice is
                    // harmless; any other error is logged and swallowed.
                    File.Delete(appSettingsPath);
                }
                catch (Exception ex)
                {
                    CoreUtility.Logger.LogError("AppPreferencesUtility.DeleteAppPreferences", ex);
                }
            });
        }
        
        /// <summary>
        /// Uses the same whole-file read-modify-write as the other setters; the default when no
        /// file exists is false.
        /// </summary>
        public static void SetForceCacheRefreshOnNextRun(bool isForced)
        {
            CoreUtility.ExecuteMethod("AppPreferencesUtility.SetForceCacheRefreshOnNextRun", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                prefs.force_cache_refresh_on_next_run = isForced;
                SaveAppPreferences(prefs);
            });
        }

        public static bool GetForceCacheRefreshOnNextRun()
        {
            return CoreUtility.ExecuteFunction("AppPreferencesUtility.GetForceCacheRefreshOnNextRun", () =>
            {
                AppPreferences prefs = GetAppPreferences();
                return prefs.force_cache_refresh_on_next_run;
            });
        }
    }
}
