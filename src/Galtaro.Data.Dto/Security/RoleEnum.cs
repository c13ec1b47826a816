/*
 * Role kinds with fixed values; Admin, zero, is the default value.
 */
namespace Galtaro.Data.Dto.Security
{
    public enum RoleEnum
    {
        Admin = 0,
        User = 1,
        Customer = 2,
        Consumer = 3
    }
}
