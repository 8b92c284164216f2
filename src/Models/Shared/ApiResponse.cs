using System.Collections.Generic;

namespace DraviLio.Models.Shared
{
    /// <summary>
    /// The answer of every API call.
    /// </summary>
    public class ApiResponse
    {
        /// <summary>
        /// True when the call succeeded.
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// The answer's data, read by member name.
        /// </summary>
        public dynamic Data { get; set; }

        /// <summary>
        /// The errors of a failed call.
        /// </summary>
        public List<ApiError> Errors { get; set; } = new List<ApiError>();

        /// <summary>
        /// Adds an error; the answer no longer succeeds.
        /// </summary>
        public void AddError(string errorCode, string errorMessage)
        {
            Status = false;
            Errors.Add(new ApiError { ErrorCode = errorCode, ErrorMessage = errorMessage });
        }
    }
}
