// Stands in for the ABP framework (Volo.Abp.Ddd.Domain), which no registry here serves.
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey>
    where TEntity : Entity<TKey>
{
}
