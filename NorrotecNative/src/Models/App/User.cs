/*
 * Defines a Realm-persisted user record holding names, contact details, a handle, API credentials,
 * status codes, avatar size and URL, point counts and a last-reward time. Every User built through
 * the constructor takes its string key from the static SINGLE_ID field. The id property is marked
 * Obsolete as an error, so code can neither read nor assign it through the property. Each other
 * property has two storage modes. Unmanaged, it uses a private backing field and raises
 * PropertyChanged itself. Managed, it goes to storage through GetValue and SetValue, keyed by the
 * property name string. The nested helper creates instances, copies the backing fields into
 * storage when a user is added, and reads the key without touching the id property.
 */
using System;
using Realms;
using PropertyChanged;
using Norrotec.Native.Services;

using Newtonsoft.Json;
using Realms.Weaving;

namespace Norrotec.Native.Models.App
{
    /// <summary>
    /// Preserve with AllMembers keeps every member from being stripped by a linker, since the
    /// helper and the property-name strings reach them without direct calls.
    /// </summary>
    [Preserve(AllMembers = true)]
    [Woven(typeof(RealmHelper))]
    public class User : RealmObject
    {
        /// <summary>
        /// This field is public, static and not readonly. Each new User copies whatever value it
        /// holds at construction time, so changing it changes the key that later users start with.
        /// </summary>
        public static string SINGLE_ID = "00000000-0000-0000-0000-000000000000";

    /// <summary>
    /// The field initializer runs in every constructor call, so all unmanaged users start with the
    /// same key unless _id is changed before they are added.
    /// </summary>
    private string _id = SINGLE_ID;
    /// <summary>
    /// The backing fields are used only while the user is unmanaged. After the user is added,
    /// setters skip them, and they keep the values they held when CopyToRealm ran.
    /// </summary>
    private string _user_id;
    private string _user_profile_id;
    private string _first_name;
    private string _last_name;
    private string _handle;
    private string _location;
    private string _email;
    private string _display_name;
    private string _phone_number;
    private string _api_key;
    private string _api_secret;
    private int _verification_status;
    private int? _verification_attempt;
    private int _onboarding_status;
    private int _profile_state;
    private DateTimeOffset? _last_reward_utc;
    private int _avatar_width;
    private int _avatar_height;
    private string _avatar_url;
    private int _current_points;
    private int _tutorial_status;
    private int _tutorial_points;

    [Preserve]
    public User()
    {
    }

    /// <summary>
    /// Obsolete with its error flag set makes any source reference to id a compile error. That is
    /// why the helper reads the key by name instead of through this property.
    /// </summary>
    [PrimaryKey]
    [DoNotNotify]
    [Obsolete("Never Change This", true)]
    [Preserve]
    [WovenProperty]
    public string id
    {
        get
        {
            if (IsManaged)
            {
                // A (string) cast of a stored null returns null without throwing.
                return (string)GetValue("id");
            }
            return _id;
        }
        set
        {
            if (!IsManaged)
            {
                _id = value;
                RaisePropertyChanged("id");
                return;
            }
            // The key is written with SetValueUnique. Every other managed setter in this class
            // uses SetValue.
            SetValueUnique("id", value);
        }
    }

    /// <summary>
    /// DoNotNotify keeps the PropertyChanged weaver from adding its own notification, because the
    /// unmanaged setter raises the event itself.
    /// </summary>
    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string user_id
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("user_id");
            }
            return _user_id;
        }
        set
        {
            if (!IsManaged)
            {
                _user_id = value;
                RaisePropertyChanged("user_id");
                return;
            }
            // The literal "user_id" is both the stored key and the event name, and it matches the
            // helper's copy. A rename must change all of them together.
            SetValue("user_id", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string user_profile_id
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("user_profile_id");
            }
            return _user_profile_id;
        }
        set
        {
            if (!IsManaged)
            {
                _user_profile_id = value;
                RaisePropertyChanged("user_profile_id");
                return;
            }
            SetValue("user_profile_id", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string first_name
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("first_name");
            }
            return _first_name;
        }
        set
        {
            if (!IsManaged)
            {
                _first_name = value;
                RaisePropertyChanged("first_name");
                return;
            }
            SetValue("first_name", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string last_name
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("last_name");
            }
            return _last_name;
        }
        set
        {
            if (!IsManaged)
            {
                _last_name = value;
                RaisePropertyChanged("last_name");
                return;
            }
            SetValue("last_name", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string handle
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("handle");
            }
            return _handle;
        }
        set
        {
            if (!IsManaged)
            {
                _handle = value;
                RaisePropertyChanged("handle");
                return;
            }
            SetValue("handle", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string location
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("location");
            }
            return _location;
        }
        set
        {
            if (!IsManaged)
            {
                _location = value;
                RaisePropertyChanged("location");
                return;
            }
            SetValue("location", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string email
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("email");
            }
            return _email;
        }
        set
        {
            if (!IsManaged)
            {
                _email = value;
                RaisePropertyChanged("email");
                return;
            }
            SetValue("email", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string display_name
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("display_name");
            }
            return _display_name;
        }
        set
        {
            if (!IsManaged)
            {
                _display_name = value;
                RaisePropertyChanged("display_name");
                return;
            }
            SetValue("display_name", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string phone_number
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("phone_number");
            }
            return _phone_number;
        }
        set
        {
            if (!IsManaged)
            {
                _phone_number = value;
                RaisePropertyChanged("phone_number");
                return;
            }
            SetValue("phone_number", value);
        }
    }

    /// <summary>
    /// These credentials are plain strings stored like the other text fields, with no handling of
    /// their own in this class.
    /// </summary>
    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string api_key
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("api_key");
            }
            return _api_key;
        }
        set
        {
            if (!IsManaged)
            {
                _api_key = value;
                RaisePropertyChanged("api_key");
                return;
            }
            SetValue("api_key", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string api_secret
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("api_secret");
            }
            return _api_secret;
        }
        set
        {
            if (!IsManaged)
            {
                _api_secret = value;
                RaisePropertyChanged("api_secret");
                return;
            }
            SetValue("api_secret", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public int verification_status
    {
        get
        {
            if (IsManaged)
            {
                // Unboxing with (int) needs a stored int. A stored long would throw
                // InvalidCastException.
                return (int)GetValue("verification_status");
            }
            return _verification_status;
        }
        set
        {
            if (!IsManaged)
            {
                _verification_status = value;
                RaisePropertyChanged("verification_status");
                return;
            }
            SetValue("verification_status", value);
        }
    }

    /// <summary>
    /// This is a nullable int, so "no attempt recorded" is kept as null, distinct from 0.
    /// </summary>
    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public int? verification_attempt
    {
        get
        {
            if (IsManaged)
            {
                // Casting object to int? accepts both a boxed int and null. A null from storage
                // gives a null attempt instead of an exception.
                return (int?)GetValue("verification_attempt");
            }
            return _verification_attempt;
        }
        set
        {
            if (!IsManaged)
            {
                _verification_attempt = value;
                RaisePropertyChanged("verification_attempt");
                return;
            }
            SetValue("verification_attempt", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public int onboarding_status
    {
        get
        {
            if (IsManaged)
            {
                return (int)GetValue("onboarding_status");
            }
            return _onboarding_status;
        }
        set
        {
            if (!IsManaged)
            {
                _onboarding_status = value;
                RaisePropertyChanged("onboarding_status");
                return;
            }
            SetValue("onboarding_status", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public int profile_state
    {
        get
        {
            if (IsManaged)
            {
                return (int)GetValue("profile_state");
            }
            return _profile_state;
        }
        set
        {
            if (!IsManaged)
            {
                _profile_state = value;
                RaisePropertyChanged("profile_state");
                return;
            }
            SetValue("profile_state", value);
        }
    }

    /// <summary>
    /// The time is held as a nullable DateTimeOffset, so a user with no reward yet has null rather
    /// than a default date.
    /// </summary>
    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public DateTimeOffset? last_reward_utc
    {
        get
        {
            if (IsManaged)
            {
                // A stored null casts to a null DateTimeOffset?. A stored DateTimeOffset unboxes
                // to it directly.
                return (DateTimeOffset?)GetValue("last_reward_utc");
            }
            return _last_reward_utc;
        }
        set
        {
            if (!IsManaged)
            {
                _last_reward_utc = value;
                RaisePropertyChanged("last_reward_utc");
                return;
            }
            SetValue("last_reward_utc", value);
        }
    }

    /// <summary>
    /// Avatar width and height are ints that start at 0, which skipDefaults treats as unset.
    /// </summary>
    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public int avatar_width
    {
        get
        {
            if (IsManaged)
            {
                return (int)GetValue("avatar_width");
            }
            return _avatar_width;
        }
        set
        {
            if (!IsManaged)
            {
                _avatar_width = value;
                RaisePropertyChanged("avatar_width");
                return;
            }
            SetValue("avatar_width", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public int avatar_height
    {
        get
        {
            if (IsManaged)
            {
                return (int)GetValue("avatar_height");
            }
            return _avatar_height;
        }
        set
        {
            if (!IsManaged)
            {
                _avatar_height = value;
                RaisePropertyChanged("avatar_height");
                return;
            }
            SetValue("avatar_height", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string avatar_url
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("avatar_url");
            }
            return _avatar_url;
        }
        set
        {
            if (!IsManaged)
            {
                _avatar_url = value;
                RaisePropertyChanged("avatar_url");
                return;
            }
            SetValue("avatar_url", value);
        }
    }

    /// <summary>
    /// The point counts start at 0 on a new user. Under skipDefaults, 0 is not copied into storage.
    /// </summary>
    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public int current_points
    {
        get
        {
            if (IsManaged)
            {
                return (int)GetValue("current_points");
            }
            return _current_points;
        }
        set
        {
            if (!IsManaged)
            {
                _current_points = value;
                RaisePropertyChanged("current_points");
                return;
            }
            SetValue("current_points", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public int tutorial_status
    {
        get
        {
            if (IsManaged)
            {
                return (int)GetValue("tutorial_status");
            }
            return _tutorial_status;
        }
        set
        {
            if (!IsManaged)
            {
                _tutorial_status = value;
                RaisePropertyChanged("tutorial_status");
                return;
            }
            SetValue("tutorial_status", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public int tutorial_points
    {
        get
        {
            if (IsManaged)
            {
                return (int)GetValue("tutorial_points");
            }
            return _tutorial_points;
        }
        set
        {
            if (!IsManaged)
            {
                _tutorial_points = value;
                RaisePropertyChanged("tutorial_points");
                return;
            }
            SetValue("tutorial_points", value);
        }
    }

        /// <summary>
        /// The helper that the Woven attribute names for this class. It supplies new instances,
        /// copies unmanaged state into storage, and reports the key.
        /// </summary>
        private class RealmHelper : IRealmObjectHelper
        {
            [Preserve]
            public RealmHelper()
            {
            }

             /// <summary>
             /// Returns a user whose _id already holds SINGLE_ID and whose other fields are null,
             /// zero or null-nullable.
             /// </summary>
             public RealmObjectBase CreateInstance()
            {
                return new User();
            }

            /// <summary>
            /// Copies the backing fields into their properties. Once the instance is managed, each
            /// assignment takes the setter's SetValue branch and writes into storage. id is not
            /// copied here, and the helper exposes it only through TryGetPrimaryKeyValue. The
            /// update parameter is not read.
            /// </summary>
            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                // The cast throws InvalidCastException if an object of another type is passed in.
                var obj = (User)instance;

// Reference fields are skipped under skipDefaults only while null. For example, _user_id null is
// skipped, while a set _user_id is written. With skipDefaults false, nulls are written as well.
if (!skipDefaults || obj._user_id != null)
{
obj.user_id = obj._user_id;
}
if (!skipDefaults || obj._user_profile_id != null)
{
obj.user_profile_id = obj._user_profile_id;
}
if (!skipDefaults || obj._first_name != null)
{
obj.first_name = obj._first_name;
}
if (!skipDefaults || obj._last_name != null)
{
obj.last_name = obj._last_name;
}
if (!skipDefaults || obj._handle != null)
{
obj.handle = obj._handle;
}
if (!skipDefaults || obj._location != null)
{
obj.location = obj._location;
}
if (!skipDefaults || obj._email != null)
{
obj.email = obj._email;
}
if (!skipDefaults || obj._display_name != null)
{
obj.display_name = obj._display_name;
}
if (!skipDefaults || obj._phone_number != null)
{
obj.phone_number = obj._phone_number;
}
if (!skipDefaults || obj._api_key != null)
{
obj.api_key = obj._api_key;
}
if (!skipDefaults || obj._api_secret != null)
{
obj.api_secret = obj._api_secret;
}
// Int fields are skipped under skipDefaults only while 0. For example, _verification_status 0 is
// skipped and 2 is written.
if (!skipDefaults || obj._verification_status != 0)
{
obj.verification_status = obj._verification_status;
}
// This nullable field has no skipDefaults check, so its value is written in every case, including
// null.
obj.verification_attempt = obj._verification_attempt;
if (!skipDefaults || obj._onboarding_status != 0)
{
obj.onboarding_status = obj._onboarding_status;
}
if (!skipDefaults || obj._profile_state != 0)
{
obj.profile_state = obj._profile_state;
}
// As with verification_attempt, the reward time is copied unconditionally, including null,
// whatever skipDefaults says.
obj.last_reward_utc = obj._last_reward_utc;
if (!skipDefaults || obj._avatar_width != 0)
{
obj.avatar_width = obj._avatar_width;
}
if (!skipDefaults || obj._avatar_height != 0)
{
obj.avatar_height = obj._avatar_height;
}
if (!skipDefaults || obj._avatar_url != null)
{
obj.avatar_url = obj._avatar_url;
}
// With skipDefaults true, a user with _current_points 0 leaves storage untouched for this field,
// while _current_points 150 writes 150.
if (!skipDefaults || obj._current_points != 0)
{
obj.current_points = obj._current_points;
}
if (!skipDefaults || obj._tutorial_status != 0)
{
obj.tutorial_status = obj._tutorial_status;
}
if (!skipDefaults || obj._tutorial_points != 0)
{
obj.tutorial_points = obj._tutorial_points;
}
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // The cast throws InvalidCastException if an object of another type is passed in.
                var obj = (User)instance;

// Reading the key through the id property would not compile because of its Obsolete error. So the
// key is taken from storage by name when the user is managed, and from _id when it is not.
value = obj.IsManaged ? (string)obj.GetValue("id") : obj._id;
                // Always reports success, because every user carries a string key: SINGLE_ID
                // unless _id was changed.
                return true;
            }
        }
    }
}
