namespace Galtaro.Data.Dto.ProspectSignup
{
    /// <summary>
    /// Result shown on the public signup confirmation screen.
    /// </summary>
    public class SignupSubmissionResultDto
    {
        /// <summary>
        /// Done and Message drive the confirmation screen; EntityId may stay null.
        /// </summary>
        public bool Done { get; set; }

        /// <summary>
        /// Prospect id when a lead was written.
        /// </summary>
        public int? EntityId { get; set; }

        public string Message { get; set; }
    }
}
