/*
 * Adds a lookup of customers by AsyncId to the generic repository's insert and find by numeric
 * key.
 */
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Face.Xzteco.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Xzteco.Custs
{
    public class EfCoreXztecoCustRepository : EfCoreRepository<XztecoDbContext, XztecoCust, long>, IXztecoCustRepository
    {
        public EfCoreXztecoCustRepository(XztecoDbContext dbContext)
            : base(dbContext)
        {
        }

        public async Task<XztecoCust> GetByAsyncIdAsync(string asyncId)
        {
            // Returns the first match, or null when none exists. There is no ordering, so if
            // AsyncIds repeat, which row comes back is not fixed.
            return await (await GetDbSetAsync()).FirstOrDefaultAsync(x => x.AsyncId == asyncId);
        }
    }
}
