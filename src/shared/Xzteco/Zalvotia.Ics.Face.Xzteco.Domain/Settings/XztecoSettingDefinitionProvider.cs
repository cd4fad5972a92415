/*
 * ABP setting provider whose Define method registers no settings for this module.
 */
using Volo.Abp.Settings;

namespace Zalvotia.Ics.Face.Xzteco.Settings;

public class XztecoSettingDefinitionProvider : SettingDefinitionProvider
{
    public override void Define(ISettingDefinitionContext context)
    {
    }
}
