using System.Collections.Generic;
using System.Net;

namespace Cyritia.Main.Api.Model.Models
{
    /// <summary>
    /// Generic wrapper for a call result, which carries the payload with status, timing, error text
    /// and return values.
    /// </summary>
    public class ResultModel<T>
    {
        /// <summary>
        /// Result object
        /// </summary>
        public T? Result { get; set; }

        /// <summary>
        /// Response Status, link to HttpStatusCode
        /// </summary>
        public int ResponseStatus { get; set; }

        /// <summary>
        /// Time for Database query
        /// </summary>
        public int TimeForDatabaseCall { get; set; }

        /// <summary>
        /// Tells whether ReturnValueData carries return values.
        /// </summary>
        public bool IncludesReturnValues { get; set; }

        /// <summary>
        /// Optional Exception.
        /// Serializing exceptions does not really work and it may contain object data AND that can not be serializerd
        /// In order to minimize unexpectation exceptions consider using a string
        /// Only filled if we think we will catche them. 
        /// </summary>
        public string? Exception { get; set; }

        /// <summary>
        /// Starts as an empty list, so it is never null unless set to null.
        /// </summary>
        public List<ReturnValueData> ReturnValueData { get; set; } = new List<ReturnValueData>();
    }

    /// <summary>
    /// One return value, tied to an identity id and a property name.
    /// </summary>
    public class ReturnValueData
    {
        public int IdentityId { get; set; }
        public string? PropertyName { get; set; }
        public int Value { get; set; }

    }

    /// <summary>
    /// Unfortunately needed for swagger documentation generation and form brevity if ModifyResponseStatus fails 
    /// </summary>
    public enum NoResult
    {
        /// <summary>
        /// Starts at 1 rather than the default 0.
        /// </summary>
        noResult = 1
    }
}
