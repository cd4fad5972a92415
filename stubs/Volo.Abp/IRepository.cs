// Stands in for the ABP framework (Volo.Abp.Ddd.Domain), which no registry here serves.
using System.Threading.Tasks;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey>
    where TEntity : Entity<TKey>
{
    Task<TEntity> InsertAsync(TEntity entity, bool autoSave = false);

    Task<TEntity> FindAsync(TKey id);
}
