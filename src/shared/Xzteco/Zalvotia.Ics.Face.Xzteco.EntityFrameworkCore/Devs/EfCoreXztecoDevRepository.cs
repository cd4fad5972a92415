/*
 * Adds lookups of devices by serial number, singly or as a batch, to the generic repository keyed
 * by string id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Face.Xzteco.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Xzteco.Devs
{
    public class EfCoreXztecoDevRepository : EfCoreRepository<XztecoDbContext, XztecoDev, string>, IXztecoDevRepository
    {
        public EfCoreXztecoDevRepository(XztecoDbContext dbContext)
            : base(dbContext)
        {
        }

        public async Task<List<XztecoDev>> GetListAsync(string[] devSns)
        {
            // EF Core turns devSns.Contains into an SQL IN over the given serials. Serials without
            // a device are just absent from the list.
            return await (await GetDbSetAsync()).Where(x => devSns.Contains(x.DevSn)).ToListAsync();
        }

        public async Task<XztecoDev> GetByDevSnAsync(string devSn)
        {
            // Searches on DevSn, not on the string primary key, and returns null when no device
            // matches.
            return await (await GetDbSetAsync()).FirstOrDefaultAsync(x => x.DevSn == devSn);
        }
    }
}
