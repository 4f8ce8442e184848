namespace Norrotec.SDK.Models
{
    /// <summary>
    /// In the JSON, the value_string will be encoded, updated, and returned in the proper format. 
    /// For dates and times, for example, the server will provide the exact wire format in the current value_string, 
    /// but then in the modified setting value_string, you can use any legal way of encoding a date, and it will 
    /// be decoded appropriate to the internal data type and encoded with the proper wire format in any getter.
    /// </summary>
    public class StringItem
    {
        /// <summary>
        /// Plain key/value pair with no behaviour of its own; both members start null and are read
        /// and written through the virtual properties.
        /// </summary>
        public StringItem()
        {
        }

        public virtual string key
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the value in its wire text form, so any typed meaning depends on the setting
        /// identified by key.
        /// </summary>
        public virtual string value_string
        {
            get;
            set;
        }
    }
}
