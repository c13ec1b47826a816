/*
 * Client settings with fixed, non-sequential ids; 36 is listed before 35.
 */
namespace Galtaro.Data.Dto.Settings.Enums;

public enum ClientSettingEnum
{
    DefaultEntityType = 23,
    DefaultEntityTags = 24,
    DefaultEventType = 36,
    DefaultEventRoleForEmployee = 35,

    EventNameFormat = 87,

    SupportOpenChatsInWindow = 2879,
}
