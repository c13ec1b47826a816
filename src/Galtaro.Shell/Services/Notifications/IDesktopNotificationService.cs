namespace Galtaro.Shell.Services.Notifications
{
    /// <summary>
    /// Process-lifetime service owning desktop toast presentation.
    /// </summary>
    public interface IDesktopNotificationService
    {
        /// <summary>
        /// True while a notification payload is pending.
        /// </summary>
        bool HasPending { get; }

        /// <summary>
        /// Shows a desktop notification.
        /// </summary>
        void Show(DesktopNotification notification);

        /// <summary>Clears the pending notification.</summary>
        void Clear();
    }
}
