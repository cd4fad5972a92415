// Stands in for the ABP framework (Volo.Abp.Ddd.Domain), which no registry here serves.
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain;

public class AbpDddDomainModule : AbpModule
{
}
