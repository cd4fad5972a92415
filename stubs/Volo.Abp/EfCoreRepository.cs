// Stands in for the ABP framework (Volo.Abp.EntityFrameworkCore), which no registry here serves.
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

public class EfCoreRepository<TDbContext, TEntity, TKey> : IRepository<TEntity, TKey>
    where TDbContext : DbContext
    where TEntity : Entity<TKey>
{
    private readonly TDbContext _dbContext;

    /// <summary>
    /// ABP's repository takes an IDbContextProvider; this stub takes the DbContext itself.
    /// </summary>
    public EfCoreRepository(TDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    protected Task<DbSet<TEntity>> GetDbSetAsync()
    {
        return Task.FromResult(_dbContext.Set<TEntity>());
    }

    /// <summary>
    /// Adds the entity to the DbContext; with autoSave the DbContext saves at once,
    /// else it saves with the next save of the same DbContext.
    /// </summary>
    public async Task<TEntity> InsertAsync(TEntity entity, bool autoSave = false)
    {
        var entry = await _dbContext.Set<TEntity>().AddAsync(entity);
        if (autoSave)
        {
            await _dbContext.SaveChangesAsync();
        }

        return entry.Entity;
    }

    public async Task<TEntity> FindAsync(TKey id)
    {
        return await _dbContext.Set<TEntity>().FindAsync(id);
    }
}
