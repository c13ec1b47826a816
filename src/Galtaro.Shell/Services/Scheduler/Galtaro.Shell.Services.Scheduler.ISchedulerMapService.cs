/*
 * Declares an open/close request pair, RequestOpen and RequestClose, with OpenMapRequested and
 * CloseMapRequested events for listeners.
 */
namespace Galtaro.Shell.Services.Scheduler
{
    public  partial interface ISchedulerMapService
    {
        public  event global::System.EventHandler OpenMapRequested;
    
        public  event global::System.EventHandler CloseMapRequested;
    
        public  void RequestOpen();
    
        public  void RequestClose();
    }
}
