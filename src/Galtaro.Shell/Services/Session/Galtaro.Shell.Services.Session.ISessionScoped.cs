namespace Galtaro.Shell.Services.Session
{
    public  partial interface ISessionScoped
    {
        /// <summary>
        /// Clear cached state accrued under the previous tenant's session.
        /// </summary>
        public  global::System.Threading.Tasks.ValueTask ResetSessionAsync(global::System.Threading.CancellationToken ct = default);
    }
}
