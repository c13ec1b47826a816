/*
 * Declares the two shell navigation targets, each taking an optional window title.
 */
namespace Galtaro.Shell.Services.Navigation
{
    public  partial interface IAppNavigationService
    {
        public  void NavigateToMain(string windowTitle = null);
    
        public  void NavigateToLogin(string windowTitle = null);
    }
}
