/*
 * Repository contract for device entities keyed by string, adding a lookup by one serial number
 * and a list lookup by an array of serial numbers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Face.Xzteco.Devs
{
    public interface IXztecoDevRepository : IRepository<XztecoDev, string>
    {
        Task<List<XztecoDev>> GetListAsync(string[] devSns);

        /// <summary>
        /// 根据设备SN获取设备
        /// </summary>
        /// <param name="devSn"></param>
        /// <returns></returns>
        Task<XztecoDev> GetByDevSnAsync(string devSn);
    }
}
