/*
 * Holds one constant, the group name for this module's settings.
 */
namespace Zalvotia.Ics.Face.Xzteco.Settings;

public static class XztecoSettings
{
    public const string GroupName = "Xzteco";
}
