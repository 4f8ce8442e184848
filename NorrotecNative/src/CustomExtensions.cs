/*
 * Extension helpers shared across the app: two-digit and first-letter formatting, age from a birth
 * date, reading a picked media file into bytes, random picks from arrays and lists, JSON
 * round-trip copies of plain and Realm objects, walking non-generic enumerables, and success
 * checks on SDK result types. Most helpers pass their body as a lambda to
 * CoreUtility.ExecuteFunction along with a label built from the receiver type and method name.
 * GetBindingContextAsBaseViewModel, GetItemAt and GetList instead catch exceptions themselves, log
 * through CoreUtility.Logger and return null or what they collected. The only shared state is the
 * Random used by both NextRandom overloads.
 */
using Norrotec.Native.Core;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Newtonsoft.Json;
using Plugin.Media.Abstractions;
using Realms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Norrotec.Native.ViewModels;

namespace Norrotec.Native
{
    public static class CustomExtensions
    {
        /// <summary>
        /// One generator shared by both NextRandom overloads, so repeated picks draw from one
        /// sequence instead of creating a generator per call.
        /// </summary>
        static readonly Random _random = new Random();

        /// <summary>
        /// Only 0 through 99 are padded, so 7 gives "07" and 42 stays "42"; -1 or 100 give an empty
        /// string instead of a longer number.
        /// </summary>
        public static string ConvertToDoubleDigitString(this int digit)
            => CoreUtility.ExecuteFunction("int" + "." + nameof(ConvertToDoubleDigitString), () =>
            {
                if (digit >= 0 && digit <= 99)
                    return digit.ToString().PadLeft(2, '0');
                return string.Empty;
            });
        public static int CalculateAgeOnDate(this DateTime birthDate, DateTime onDate)
            => CoreUtility.ExecuteFunction(nameof(DateTime) + "." + nameof(CalculateAgeOnDate), () =>
            {
                // The year difference is reduced by one when the birthday has not yet come in
                // onDate's year: birth month 5 day 10 against onDate month 5 day 9 with a year
                // difference of 20 yields 19.
                var age = onDate.Year - birthDate.Year;
                if (onDate.Month < birthDate.Month || (onDate.Month == birthDate.Month && onDate.Day < birthDate.Day))
                    age--;
                return age;
            });
        /// <summary>
        /// The stream is copied whole into memory and then the MediaFile is disposed, so the caller
        /// must not touch file afterwards; a null file yields null.
        /// </summary>
        public static byte[] GetArrayFromMediaFile(this MediaFile file)
            => CoreUtility.ExecuteFunction(nameof(MediaFile) + "." + nameof(GetArrayFromMediaFile), () =>
            {
                if (file != null)
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        file.GetStream().CopyTo(memoryStream);
                        file.Dispose();
                        return memoryStream.ToArray();
                    }
                }
                return null;
            });

        /// <summary>
        /// A null string yields an empty string instead of throwing.
        /// </summary>
        public static string TrimSafe(this string input)
            => CoreUtility.ExecuteFunction("string" + "." + nameof(TrimSafe), () => (input != null) ? input.Trim() : "");

        /// <summary>
        /// Random.Next excludes its upper bound, so the index stays within 0 to Length-1; a null or
        /// empty array yields default(T), which callers cannot tell apart from a default element.
        /// </summary>
        public static T NextRandom<T>(this T[] array)
            => CoreUtility.ExecuteFunction(typeof(T).Name + "[]." + nameof(NextRandom), () =>
            {
                if (array != null && array.Length > 0)
                {
                    var nextMax = array.Length;
                    var nextIndex = _random.Next(0, nextMax);
                    return array[nextIndex];
                }
                return default(T);
            });

        /// <summary>
        /// Same pick as the array overload; a null or empty list yields default(T).
        /// </summary>
        public static T NextRandom<T>(this List<T> list)
            => CoreUtility.ExecuteFunction("List<" + typeof(T).Name + ">." + nameof(NextRandom), () =>
            {
                if (list != null && list.Count > 0)
                {
                    var nextMax = list.Count;
                    var nextIndex = _random.Next(0, nextMax);
                    return list[nextIndex];
                }
                return default(T);
            });
        /// <summary>
        /// Each model is copied by serializing it to JSON and deserializing into a new TAppModel,
        /// so the returned objects are fresh instances built by Json.NET rather than the
        /// realm-managed ones.
        /// </summary>
        public static List<TAppModel> ToDisconnectedRealmObjects<TAppModel>(this List<TAppModel> models)
            where TAppModel : RealmObject
            => CoreUtility.ExecuteFunction("List<" + typeof(TAppModel).Name + ">." + nameof(ToDisconnectedRealmObjects), () =>
            {
                var realmModels = new List<TAppModel>();
                // A failure on any model, or a null list, stops the loop and is logged, and the
                // models copied so far are returned, so the result can be shorter than the input
                // or empty.
                try
                {
                    foreach (var model in models)
                    {
                        var jsonModel = JsonConvert.SerializeObject(model);
                        var realmModel = JsonConvert.DeserializeObject<TAppModel>(jsonModel);
                        realmModels.Add(realmModel);
                    }
                }
                catch (Exception e)
                {
                    CoreUtility.Logger.LogError("List<" + typeof(TAppModel).Name + ">." + nameof(ToDisconnectedRealmObjects), e);
                }
                return realmModels;
            });
        public static TAppModel ToDisconnectedRealmObject<TAppModel>(this TAppModel model)
            where TAppModel : RealmObject
            => CoreUtility.ExecuteFunction(typeof(TAppModel).Name + "." + nameof(ToDisconnectedRealmObject), () =>
            {
                try
                {
                    // A null model serializes to "null" and deserializes back to null; any
                    // exception is logged and also gives null.
                    return JsonConvert.DeserializeObject<TAppModel>(JsonConvert.SerializeObject(model));
                }
                catch (Exception e)
                {
                    CoreUtility.Logger.LogError(typeof(TAppModel).Name + "." + nameof(ToDisconnectedRealmObject), e);
                }
                return default(TAppModel);
            });
        public static string UppercaseFirst(this string incomingString)
            => CoreUtility.ExecuteFunction("string" + "." + nameof(UppercaseFirst), () =>
            {
                // Null and empty input both become an empty string, so the indexing below always
                // has a first character.
                if (string.IsNullOrEmpty(incomingString))
                {
                    return string.Empty;
                }
                char[] a = incomingString.ToCharArray();
                // Only the first character changes; "hELLO" becomes "HELLO".
                a[0] = char.ToUpper(a[0]);
                return new string(a);
            });
        public static int EnumberableCount(this IEnumerable enumerable)
            => CoreUtility.ExecuteFunction(nameof(IEnumerable) + "." + nameof(EnumberableCount), () =>
            {
                var count = 0;
                // Counts by enumerating once from start to end, so a lazy sequence runs all its
                // work to get the count.
                foreach (var item in enumerable)
                {
                    count++;
                }
                return count;
            });

        public static BaseViewModel GetBindingContextAsBaseViewModel(this Page page)
        {
            try
            {
                if (page == null)
                    return null;

                var p = page;
                // Only one NavigationPage layer is unwrapped; its CurrentPage's BindingContext is
                // read instead of the navigation page's own.
                var navPage = page as NavigationPage;
                if (navPage != null)
                    p = navPage.CurrentPage;

                // Yields null when the context is not a BaseViewModel; a null CurrentPage throws
                // here and the catch returns null.
                return p.BindingContext as BaseViewModel;
            }
            catch (Exception e)
            {
                CoreUtility.Logger.LogError($"{page?.GetType().Name}." + nameof(GetBindingContextAsBaseViewModel), e);
                return null;
            }
        }

        public static T Clone<T>(this T source)
            => CoreUtility.ExecuteFunction(nameof(Clone), () =>
            {
                if (source == null)
                {
                    return default(T);
                }
                else
                {
                    // Replace makes deserialization overwrite collections and objects a
                    // constructor already created rather than appending to them, so the copy does
                    // not double up default items.
                    var settingsObjectHandlingReplace = new JsonSerializerSettings
                    {
                        ObjectCreationHandling = ObjectCreationHandling.Replace
                    };
                    // Ignoring reference loops drops a looping reference instead of throwing, so
                    // such members come back null or absent in the copy.
                    var settingsReferenceLoopHandlingIgnore = new JsonSerializerSettings
                    {
                        ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                    };
                    // Only members Json.NET serializes survive the copy; anything else takes its
                    // default value on the new object.
                    var serializedSource = JsonConvert.SerializeObject(source, settingsReferenceLoopHandlingIgnore);
                    return JsonConvert.DeserializeObject<T>(serializedSource, settingsObjectHandlingReplace);
                }
            });

        public static object GetItemAt(this IEnumerable e, int index)
        {
            try
            {
                // The walk always restarts from the first element, so cost grows with index; a
                // negative or too-large index, or a null element, all return null.
                var enumerator = e.GetEnumerator();
                var i = 0;
                while (enumerator.MoveNext())
                {
                    if (i == index)
                    {
                        return enumerator.Current;
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                CoreUtility.Logger.LogError(nameof(IEnumerable) + "." + nameof(GetItemAt), ex);
            }
            return null;
        }

        public static List<object> GetList(this IEnumerable e)
        {
            var items = new List<object>();
            try
            {
                // If enumeration throws partway, the elements collected before the failure are
                // still returned.
                var enumerator = e.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    items.Add(enumerator.Current);
                }
            }
            catch (Exception ex)
            {
                CoreUtility.Logger.LogError(nameof(IEnumerable) + "." + nameof(GetList), ex);
            }
            return items;
        }


        public static bool IsSuccess(this ActionResult result)
        {
            // A null result counts as a failure.
            if (result != null && result.success)
            {
                return true;
            }
            return false;
        }

        public static bool IsSuccess<T>(this ItemResult<T> result)
            where T : class
        {
            // Both a non-null item and the success flag are required; success with a null item, or
            // an item without success, both return false.
            if (result?.item != null && result.success)
            {
                if (!EqualityComparer<T>.Default.Equals(result.item, default(T)))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsSuccess<T, M>(this ItemResult<T, M> result)
            where T : class
            where M : class
        {
            if (result?.item != null && result.success)
            {
                if (!EqualityComparer<T>.Default.Equals(result.item, default(T)))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsSuccess<T, M, D>(this ItemResult<T, M, D> result)
            where T : ActionSlim
            where D : class
        {
            // This overload ignores item and instead requires detail and meta besides the success
            // flag.
            if (result?.detail != null && result.success && result.meta != null)
            {
                return true;
            }

            return false;
        }

        public static bool IsSuccess<T>(this ListResult<T> result)
        {
            // An empty list counts as failure even when success is true, so an empty successful
            // result looks the same as an error.
            if (result?.items != null && result.success && result.items.Count > 0)
            {
                return true;
            }
            return false;
        }

        public static bool IsSuccess<T, M>(this ListResult<T, M> result)
            where T : class
            where M: new()
        {
            // Besides a non-empty list, meta must be present.
            if (result?.items != null && result.success && result.items.Count > 0 && result.meta != null)
            {
                return true;
            }
            return false;
        }
    }
}
