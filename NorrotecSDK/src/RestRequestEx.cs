using RestSharp;

namespace Norrotec.SDK
{
    /// <summary>
    /// RestRequest whose Add* calls return the request itself, so they can be chained and the
    /// result handed straight to ExecuteAsync.
    /// </summary>
    public class RestRequestEx : RestRequest
    {
        /// <summary>
        /// GET, RestSharp's default method.
        /// </summary>
        public RestRequestEx() : base() { }

        public RestRequestEx(Method method) : base(method) { }

        public new RestRequestEx AddParameter(string name, object value)
        {
            base.AddParameter(name, value);
            return this;
        }

        public new RestRequestEx AddUrlSegment(string name, string value)
        {
            base.AddUrlSegment(name, value);
            return this;
        }

        public new RestRequestEx AddJsonBody(object obj)
        {
            base.AddJsonBody(obj);
            return this;
        }

        /// <summary>
        /// Adds each value of the array as its own query value under the same name; a null array
        /// adds nothing.
        /// </summary>
        public RestRequestEx AddEnumParameter<TEnum>(string name, TEnum[] values)
        {
            if (values != null)
            {
                foreach (var value in values) { base.AddParameter(name, value); }
            }
            return this;
        }
    }
}
