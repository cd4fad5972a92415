/*
 * Queries device-customer rows by customer id alone, or by device serial and customer id together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Face.Xzteco.EntityFrameworkCore;

namespace Zalvotia.Ics.Face.Xzteco.Devs
{
    public class EfCoreXztecoDevCustRepository : EfCoreRepository<XztecoDbContext, XztecoDevCust, Guid>, IXztecoDevCustRepository
    {
        public EfCoreXztecoDevCustRepository(XztecoDbContext dbContext)
            : base(dbContext)
        {
        }

        public async Task<List<XztecoDevCust>> GetListByCustIdAsync(long CustId)
        {
            // Returns every row of the customer whatever its Status, so Deleted rows are included.
            // The list is empty when nothing matches.
            return await (await GetDbSetAsync()).Where(x => x.CustId == CustId).ToListAsync();
        }

        public async Task<XztecoDevCust> GetAsync(string devSn, long custId)
        {
            // Returns the row matching both the serial and the customer, or null. Nothing here
            // makes that pair unique, so with duplicates the returned row is not fixed.
            return await (await GetDbSetAsync()).FirstOrDefaultAsync(x => x.DevSn == devSn && x.CustId == custId);
        }
    }
}
