/*
 * Empty ABP domain module that only declares its dependencies on the DDD domain and shared
 * modules.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Face.Xzteco;

[DependsOn(
    typeof(AbpDddDomainModule),
    typeof(XztecoDomainSharedModule)
)]
public class XztecoDomainModule : AbpModule
{

}
