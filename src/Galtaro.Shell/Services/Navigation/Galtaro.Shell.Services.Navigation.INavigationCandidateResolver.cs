/*
 * Declares three lookups, each returning an array of ControlKeyId candidates for one area: main,
 * maintenance or entity.
 */
namespace Galtaro.Shell.Services.Navigation
{
    public  partial interface INavigationCandidateResolver
    {
        public  global::Galtaro.Data.Dto.Navigation.ControlKeyId[] GetMainCandidates();
    
        public  global::Galtaro.Data.Dto.Navigation.ControlKeyId[] GetMaintenanceCandidates();
    
        public  global::Galtaro.Data.Dto.Navigation.ControlKeyId[] GetEntityCandidates();
    }
}
