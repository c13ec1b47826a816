/*
 * Declares a role holder: Set takes role strings and Clear removes them, HasRole and IsAdmin query
 * the read-only set, and RolesChanged is there for listeners.
 */
namespace Galtaro.Shell.Services.Roles
{
    public  partial interface IRoleService
    {
        public  global::System.Collections.Generic.IReadOnlySet<string> Roles { get; }
    
        public  bool HasRole(string role);
    
        public  bool IsAdmin { get; }
    
        public  void Set(global::System.Collections.Generic.IEnumerable<string> roles);
    
        public  void Clear();
    
        public  event global::System.EventHandler RolesChanged;
    }
}
