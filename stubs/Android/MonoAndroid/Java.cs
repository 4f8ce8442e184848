// Stands in for Mono.Android's Java interop base types (Java.Lang.Object, Java.Net.URI,
// Java.Interop.ExportAttribute) and org.json's JSONObject: here there is no JVM, so a Java object is
// a plain .NET object.
using System;
using Android.Runtime;

namespace Java.Lang
{
    /// <summary>Base of every bound Java type. A string converts to one implicitly, as with Java.Lang.Object.</summary>
    public class Object : IDisposable
    {
        readonly object _value;

        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
        }

        Object(object value)
        {
            _value = value;
        }

        public static implicit operator Object(string value) => value == null ? null : new Object(value);

        public override string ToString()
        {
            return _value != null ? _value.ToString() : base.ToString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

namespace Java.Net
{
    /// <summary>java.net.URI: a parsed URI string.</summary>
    public class URI : Java.Lang.Object
    {
        readonly string _uri;

        public URI(string str)
        {
            _uri = str ?? throw new ArgumentNullException(nameof(str));
        }

        public override string ToString() => _uri;
    }
}

namespace Java.Interop
{
    /// <summary>Exports a managed method to Java under the given name.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace Org.Json
{
    /// <summary>org.json.JSONException.</summary>
    public class JSONException : System.Exception
    {
        public JSONException(string message) : base(message)
        {
        }
    }

    /// <summary>org.json.JSONObject: string name/value pairs.</summary>
    public class JSONObject : Java.Lang.Object
    {
        readonly System.Collections.Generic.Dictionary<string, string> _values = new System.Collections.Generic.Dictionary<string, string>();

        public JSONObject Put(string name, string value)
        {
            _values[name] = value;
            return this;
        }

        /// <summary>Like Java: a missing name throws JSONException.</summary>
        public string GetString(string name)
        {
            if (!_values.TryGetValue(name, out var value))
                throw new JSONException("No value for " + name);
            return value;
        }
    }
}
