/*
 * Defines a Realm-persisted tile keyed by its integer position. Each tile holds its grid
 * placement, state flags, a colour string, a mission id string and its current translation, drop,
 * opacity, scale and rotation values. Each property has two storage modes. While the tile is not
 * managed by a Realm, the property reads and writes a private backing field and raises
 * PropertyChanged itself. Once the tile is managed, it reads and writes the stored object through
 * GetValue and SetValue, keyed by the property's name string. The nested helper creates instances,
 * copies the backing fields into storage through those same setters, and reports the key.
 */
using Realms;
using PropertyChanged;
using Norrotec.Native.Services;

using Newtonsoft.Json;
using Realms.Weaving;

namespace Norrotec.Native.Models.App
{
    /// <summary>
    /// Preserve with AllMembers keeps every member from being stripped by a linker, since members
    /// here are reached through the Woven helper and property-name strings rather than only through
    /// direct calls.
    /// </summary>
    [Preserve(AllMembers = true)]
    [Woven(typeof(RealmHelper))]
    public class Tile: RealmObject
    {
    /// <summary>
    /// Backing fields are read only while the tile is unmanaged. Once it is managed, getters go to
    /// storage and setters skip these fields, so they keep whatever values they held when
    /// CopyToRealm ran.
    /// </summary>
    private int _position;
    private string _color;
    private int _column;
    private int _row;
    private bool _complete;
    private bool _blank;
    private bool _is_visible;
    private double _current_translation_x;
    private double _current_translation_y;
    private int _current_drop;
    private double _current_opacity;
    private double _current_scale;
    private double _current_rotation;
    private string _mission_id;

    [Preserve]
    public Tile()
    {
    }

		/// <summary>
		/// This is the key property. Its managed setter calls SetValueUnique, while every other
		/// managed setter in this class calls SetValue, and the helper's TryGetPrimaryKeyValue
		/// returns this value.
		/// </summary>
		[PrimaryKey]
    [DoNotNotify]
    [Preserve]
    [WovenProperty]
		public int position
    {
        get
        {
            // A managed getter gets the value back boxed as object, so the cast must match the
            // stored type exactly. Unboxing a boxed long or double with (int) throws
            // InvalidCastException.
            if (IsManaged)
            {
                return (int)GetValue("position");
            }
            return _position;
        }
        set
        {
            // An unmanaged write only updates the field and notifies listeners. Storage sees the
            // value only when the helper's CopyToRealm pushes it through this setter on the
            // managed path.
            if (!IsManaged)
            {
                _position = value;
                RaisePropertyChanged("position");
                return;
            }
            SetValueUnique("position", value);
        }
    }

    /// <summary>
    /// DoNotNotify makes the PropertyChanged weaver leave this property alone, because the
    /// unmanaged setter already raises the event itself with the property's own name.
    /// </summary>
    [DoNotNotify]
    [Preserve]
    [WovenProperty]
		public string color
    {
        get
        {
            if (IsManaged)
            {
                // A (string) cast of a stored null yields null rather than throwing, so a tile
                // saved without a colour reads back as null.
                return (string)GetValue("color");
            }
            return _color;
        }
        set
        {
            if (!IsManaged)
            {
                _color = value;
                RaisePropertyChanged("color");
                return;
            }
            // The literal "color" is the key for both the read and the write, and it matches the
            // helper's copy. Renaming the property means changing all three together.
            SetValue("color", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public int column
    {
        get
        {
            if (IsManaged)
            {
                return (int)GetValue("column");
            }
            return _column;
        }
        set
        {
            if (!IsManaged)
            {
                _column = value;
                RaisePropertyChanged("column");
                return;
            }
            SetValue("column", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public int row
    {
        get
        {
            if (IsManaged)
            {
                return (int)GetValue("row");
            }
            return _row;
        }
        set
        {
            if (!IsManaged)
            {
                _row = value;
                RaisePropertyChanged("row");
                return;
            }
            SetValue("row", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public bool complete
    {
        get
        {
            if (IsManaged)
            {
                // Unboxing to bool needs a stored bool. A stored integer flag would throw here.
                return (bool)GetValue("complete");
            }
            return _complete;
        }
        set
        {
            if (!IsManaged)
            {
                _complete = value;
                RaisePropertyChanged("complete");
                return;
            }
            SetValue("complete", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public bool blank
    {
        get
        {
            if (IsManaged)
            {
                return (bool)GetValue("blank");
            }
            return _blank;
        }
        set
        {
            if (!IsManaged)
            {
                _blank = value;
                RaisePropertyChanged("blank");
                return;
            }
            SetValue("blank", value);
        }
    }

    /// <summary>
    /// Visibility is stored as a plain flag. A new tile starts false, the same as complete and
    /// blank.
    /// </summary>
    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public bool is_visible
    {
        get
        {
            if (IsManaged)
            {
                return (bool)GetValue("is_visible");
            }
            return _is_visible;
        }
        set
        {
            if (!IsManaged)
            {
                _is_visible = value;
                RaisePropertyChanged("is_visible");
                return;
            }
            SetValue("is_visible", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public double current_translation_x
    {
        get
        {
            if (IsManaged)
            {
                // Unboxing to double needs a stored double. A stored int or float would throw
                // InvalidCastException.
                return (double)GetValue("current_translation_x");
            }
            return _current_translation_x;
        }
        set
        {
            if (!IsManaged)
            {
                _current_translation_x = value;
                RaisePropertyChanged("current_translation_x");
                return;
            }
            SetValue("current_translation_x", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public double current_translation_y
    {
        get
        {
            if (IsManaged)
            {
                return (double)GetValue("current_translation_y");
            }
            return _current_translation_y;
        }
        set
        {
            if (!IsManaged)
            {
                _current_translation_y = value;
                RaisePropertyChanged("current_translation_y");
                return;
            }
            SetValue("current_translation_y", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public int current_drop
    {
        get
        {
            if (IsManaged)
            {
                // current_drop is the only animation value held as an int. The translation,
                // opacity, scale and rotation values are doubles.
                return (int)GetValue("current_drop");
            }
            return _current_drop;
        }
        set
        {
            if (!IsManaged)
            {
                _current_drop = value;
                RaisePropertyChanged("current_drop");
                return;
            }
            SetValue("current_drop", value);
        }
    }

    /// <summary>
    /// A tile built with the parameterless constructor has opacity 0.0 and scale 0.0 until they are
    /// set.
    /// </summary>
    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public double current_opacity
    {
        get
        {
            if (IsManaged)
            {
                return (double)GetValue("current_opacity");
            }
            return _current_opacity;
        }
        set
        {
            if (!IsManaged)
            {
                _current_opacity = value;
                RaisePropertyChanged("current_opacity");
                return;
            }
            SetValue("current_opacity", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public double current_scale
    {
        get
        {
            if (IsManaged)
            {
                return (double)GetValue("current_scale");
            }
            return _current_scale;
        }
        set
        {
            if (!IsManaged)
            {
                _current_scale = value;
                RaisePropertyChanged("current_scale");
                return;
            }
            SetValue("current_scale", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public double current_rotation
    {
        get
        {
            if (IsManaged)
            {
                return (double)GetValue("current_rotation");
            }
            return _current_rotation;
        }
        set
        {
            if (!IsManaged)
            {
                _current_rotation = value;
                RaisePropertyChanged("current_rotation");
                return;
            }
            SetValue("current_rotation", value);
        }
    }

    [DoNotNotify]
    [Preserve]
    [WovenProperty]
    public string mission_id
    {
        get
        {
            if (IsManaged)
            {
                return (string)GetValue("mission_id");
            }
            return _mission_id;
        }
        set
        {
            if (!IsManaged)
            {
                _mission_id = value;
                RaisePropertyChanged("mission_id");
                return;
            }
            SetValue("mission_id", value);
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
             /// Returns a tile with every field at its default: position 0, null strings, false
             /// flags and zero numbers.
             /// </summary>
             public RealmObjectBase CreateInstance()
            {
                return new Tile();
            }

            /// <summary>
            /// Copies each backing field into its property. Once the instance is managed, each
            /// assignment takes the setter's SetValue branch and writes the field value into
            /// storage. position is absent from this list and reaches Realm only through
            /// TryGetPrimaryKeyValue. The update parameter is not read.
            /// </summary>
            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                // The cast throws InvalidCastException if an object of another type is passed in.
                var obj = (Tile)instance;

// skipDefaults drops fields still at their type default. For example, with skipDefaults true,
// _color null is skipped and _column 0 is skipped, but _column 4 is written. With skipDefaults
// false, every listed field is written, zeros and nulls included.
if (!skipDefaults || obj._color != null)
{
obj.color = obj._color;
}
if (!skipDefaults || obj._column != 0)
{
obj.column = obj._column;
}
if (!skipDefaults || obj._row != 0)
{
obj.row = obj._row;
}
if (!skipDefaults || obj._complete != false)
{
obj.complete = obj._complete;
}
if (!skipDefaults || obj._blank != false)
{
obj.blank = obj._blank;
}
if (!skipDefaults || obj._is_visible != false)
{
obj.is_visible = obj._is_visible;
}
if (!skipDefaults || obj._current_translation_x != 0.0)
{
obj.current_translation_x = obj._current_translation_x;
}
if (!skipDefaults || obj._current_translation_y != 0.0)
{
obj.current_translation_y = obj._current_translation_y;
}
if (!skipDefaults || obj._current_drop != 0)
{
obj.current_drop = obj._current_drop;
}
// Opacity and scale left at 0.0 are skipped under skipDefaults. If skipDefaults is false they are
// stored as 0.0.
if (!skipDefaults || obj._current_opacity != 0.0)
{
obj.current_opacity = obj._current_opacity;
}
if (!skipDefaults || obj._current_scale != 0.0)
{
obj.current_scale = obj._current_scale;
}
if (!skipDefaults || obj._current_rotation != 0.0)
{
obj.current_rotation = obj._current_rotation;
}
if (!skipDefaults || obj._mission_id != null)
{
obj.mission_id = obj._mission_id;
}
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // Reads through the position property, so the key comes from storage when the tile
                // is managed and from _position when it is not.
                var obj = (Tile)instance;

value = obj.position;
                // Always reports success, because every tile has an int key. Position 0 counts as
                // a valid key too.
                return true;
            }
        }
    }
}
