using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Face.Xzteco.Devs
{
    /// <summary>
    /// Lookups on the device and customer link: every row for one CustId across devices, or the
    /// single row for a DevSn and CustId pair.
    /// </summary>
    public interface IXztecoDevCustRepository : IRepository<XztecoDevCust, Guid>
    {
        /// <summary>
        /// 通过客户编号获取客户
        /// </summary>
        /// <param name="CustId"></param>
        /// <returns></returns>
        Task<List<XztecoDevCust>> GetListByCustIdAsync(long CustId);

        /// <summary>
        /// 通过设备和客户编号获取
        /// </summary>
        /// <param name="devSn"></param>
        /// <param name="custId"></param>
        /// <returns></returns>
        Task<XztecoDevCust> GetAsync(string devSn, long custId);
    }
}
