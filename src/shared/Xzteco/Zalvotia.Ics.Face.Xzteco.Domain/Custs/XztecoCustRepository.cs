/*
 * Repository contract for customer entities keyed by long, adding one lookup that finds a customer
 * by its AsyncId string.
 */
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Face.Xzteco.Custs
{
    public interface IXztecoCustRepository : IRepository<XztecoCust, long>
    {
        /// <summary>
        /// 根据异参ID获取记录
        /// </summary>
        /// <param name="asyncId"></param>
        /// <returns></returns>
        Task<XztecoCust> GetByAsyncIdAsync(string asyncId);

    }
}
