/*
 * Exception that carries an HTTP status code. Each constructor that takes a status code stores it
 * in StatusCode; the parameterless one leaves it at default(HttpStatusCode), which is zero.
 */
using System;
using System.Net;
using System.Runtime.Serialization;

namespace Norrotec.SDK.Exceptions
{
    [Serializable]
    public class EndpointException : Exception
    {
        public EndpointException() { }

        /// <summary>
        /// With no message given, the message is built from the status code, so
        /// HttpStatusCode.NotFound gives "HttpStatusCode: NotFound".
        /// </summary>
        public EndpointException(HttpStatusCode statusCode) : base($"HttpStatusCode: {statusCode}")
        {
            StatusCode = statusCode;
        }

        public EndpointException(HttpStatusCode statusCode, string message) : base(message)
        {
            StatusCode = statusCode;
        }

        public EndpointException(HttpStatusCode statusCode, string message, Exception inner) : base(message, inner)
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; set; }

        protected EndpointException(
            SerializationInfo info,
            StreamingContext context) : base(info, context) { }
    }
}
