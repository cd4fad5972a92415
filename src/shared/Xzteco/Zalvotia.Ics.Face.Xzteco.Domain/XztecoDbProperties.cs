/*
 * Database mapping defaults: table prefix IcsFace, no schema, and connection string name Xzteco.
 * The prefix and schema are settable at startup.
 */
namespace Zalvotia.Ics.Face.Xzteco;

public static class XztecoDbProperties
{
    public static string DbTablePrefix { get; set; } = "IcsFace";

    public static string DbSchema { get; set; } = null;

    public const string ConnectionStringName = "Xzteco";
}
