namespace DraviLio.Models.Shared
{
    /// <summary>
    /// One error of an API answer.
    /// </summary>
    public class ApiError
    {
        /// <summary>
        /// What failed, e.g. the HTTP status of the call.
        /// </summary>
        public string ErrorCode { get; set; }

        /// <summary>
        /// The error's text, as shown to the agent.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// The error's text.
        /// </summary>
        public override string ToString()
        {
            return ErrorMessage;
        }
    }
}
