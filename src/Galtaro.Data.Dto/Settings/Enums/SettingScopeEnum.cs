/*
 * Flag levels for settings; combine them, e.g. Company | User = 6.
 */
using System;

namespace Galtaro.Data.Dto.Settings.Enums
{
    [Flags]
    public enum SettingScopeEnum
    {
        None = 0,
        Environment = 1,
        Company = 2,
        User = 4
    }
}
