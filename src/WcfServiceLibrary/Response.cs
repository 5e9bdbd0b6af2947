/*
 * Result envelopes for the contract. An answer carries a result, or an Error with a code and
 * message, plus a ChangeNumber. Response holds its result as object and Response<T> holds it
 * typed, and implicit conversions move between the two. Failures raised as exceptions carry a
 * Response in ResponseException, while AbortException marks a cut-off transfer.
 */
namespace WcfServiceLibrary
{
    using System;
    using System.Runtime.Serialization;
    using WcfServiceLibrary.ContractTypes;

    [DataContract]
    public class Error
    {
        [DataMember]
        public ErrorCode Code { get; set; }
        [DataMember]
        public string Message { get; set; }
    }

    /// <summary>
    /// Response and Response&lt;T&gt; are not base and derived: each converts to the other keeping Result, Error and ChangeNumber.
    /// </summary>
    [DataContract]
    public class Response
    {
        /// <summary>
        /// Result is not a DataMember, so only Response&lt;T&gt; sends a result over the wire.
        /// </summary>
        public object Result { get; set; }
        [DataMember]
        public Error Error { get; set; }
        [DataMember]
        public long ChangeNumber { get; set; }

        /// <summary>
        /// Success depends only on Error being absent; a null Result still counts as OK.
        /// </summary>
        public bool IsOK => Error == null;

        public override string ToString()
        {
            // For example, a success with ChangeNumber 7 prints =OK(7), and NotFound prints
            // =ERROR(NotFound: Not found.).
            return IsOK ? $"=OK({ChangeNumber})" : $"=ERROR({Error.Code}: {Error.Message})";
        }

        public static Response Failed(ErrorCode code, string message)
        {
            return new Response { Error = new Error { Code = code, Message = message } };
        }

        /// <summary>
        /// These are properties, so each read builds a new object that callers may change without
        /// affecting other callers.
        /// </summary>
        public static Response OK => new Response();
        public static Response NotFound => Failed(ErrorCode.NotFound, "Not found.");
        public static Response NotAllowed => Failed(ErrorCode.NotAllowed, "Not allowed.");
        public static Response SharingViolation => Failed(ErrorCode.SharingViolation, "The file is used by another process.");
        public static Response Aborted => Failed(ErrorCode.Cancelled, "Aborted.");
        public static Response AccountCredentialsInvalid => Failed(ErrorCode.AccountCredentialsInvalid, "Account credentials are invalid.");
        /// <summary>
        /// Only the exception's message is kept.
        /// </summary>
        public static Response UnknownError(Exception ex) => Failed(ErrorCode.UnknownError, ex.Message);
    }

    [DataContract]
    public class Response<T>
    {
        [DataMember]
        public T Result { get; set; }
        [DataMember]
        public Error Error { get; set; }
        [DataMember]
        public long ChangeNumber { get; set; }

        public bool IsOK => Error == null;

        public override string ToString()
        {
            // Formats through the conversion to Response, so both forms print the same way.
            return ((Response)this).ToString();
        }

        public static implicit operator Response(Response<T> response)
        {
            if (response == null)
                return null;
            // Builds a new object: Result is boxed to object, and Error is shared, not copied.
            return new Response { Result = response.Result, Error = response.Error, ChangeNumber = response.ChangeNumber };
        }

        public static implicit operator Response<T>(Response response)
        {
            if (response == null)
                return null;
            // A result of another type, or null, becomes default(T). For example, a Stream result
            // converted to Response<byte[]> gets a null Result but keeps Error and ChangeNumber.
            return new Response<T> { Result = response.Result is T result ? result : default(T), Error = response.Error, ChangeNumber = response.ChangeNumber };
        }
    }

    public class ResponseException : Exception
    {
        public Response Response { get; }

        /// <summary>
        /// The message is the response's text, for example =ERROR(NotFound: Not found.).
        /// </summary>
        public ResponseException(Response response) : base(response.ToString())
        {
            Response = response;
        }
    }

    /// <summary>
    /// A transfer ended before all its bytes came.
    /// </summary>
    public class AbortException : Exception
    {
        public AbortException() : base("The transfer ended early.")
        {
        }
    }

    public enum CanDoIt
    {
        /// <summary>
        /// No is 0, so an unset CanDoIt means No.
        /// </summary>
        No,
        Yes,
    }

    [DataContract]
    public class Video
    {
        [DataMember]
        public VideoState State { get; set; }
    }
}
