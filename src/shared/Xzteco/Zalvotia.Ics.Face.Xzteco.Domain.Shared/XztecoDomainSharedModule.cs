/*
 * Declares an ABP module that registers no services of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Face.Xzteco;

public class XztecoDomainSharedModule : AbpModule
{

}
