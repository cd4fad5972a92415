/*
 * Defines the customer entity, keyed by a long id, that holds a customer's code, name, department,
 * sex, card data, face id, time plan id, validity window, version and async id. Every property has
 * a public setter, so callers can change any value after construction. The MaxLength attributes
 * cap the string columns at 64 or 256 characters for validation and database mapping, but nothing
 * in this class checks them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Face.Xzteco.Custs
{
    /// <summary>
    /// 客户信息
    /// </summary>
    public class XztecoCust : Entity<long>
    {
        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 客户编码
        /// </summary>
        [MaxLength(64)]
        public string CustCode { get; set; }

        /// <summary>
        /// 客户姓名
        /// </summary>
        [MaxLength(256)]
        public string CustName { get; set; }

        /// <summary>
        /// 客户部门
        /// </summary>
        [MaxLength(256)]
        public string CustDeptName { get; set; }

        /// <summary>
        /// 客户性别
        /// </summary>
        public int CustSex { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        [MaxLength(64)]
        public string CardNo { get; set; }

        /// <summary>
        /// 卡片类型
        /// </summary>
        public int CartType { get; set; }

        /// <summary>
        /// 卡片状态
        /// </summary>
        public int CartStatus { get; set; }

        /// <summary>
        /// 客户人脸唯一ID
        /// </summary>
        public int FaceId { get; set; }

        /// <summary>
        /// 客户时间计划ID
        /// </summary>
        public int CustPlanId { get; set; }

        /// <summary>
        /// 有效起始时间
        /// </summary>
        public DateTime BeginTime { get; set; }

        /// <summary>
        /// 有效结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public int Ver { get; set; }

        /// <summary>
        /// 异步ID
        /// </summary>
        [MaxLength(64)]
        public string AsyncId { get; set; }

        /// <summary>
        /// Protected parameterless constructor lets the persistence framework create instances when
        /// it loads rows, while outside code uses the full constructor.
        /// </summary>
        protected XztecoCust()
        {

        }

        /// <summary>
        /// Passes id to the Entity base, which sets Id, then copies each remaining argument into
        /// its property as given, so null strings, unexpected numbers and strings longer than their
        /// MaxLength are not rejected here.
        /// </summary>
        public XztecoCust(long id,
            int status,
            string custCode,
            string custName,
            string custDeptName,
            int custSex,
            string cardNo,
            int cartType,
            int cartStatus,
            int faceId,
            int custPlanId,
            DateTime beginTime,
            DateTime endTime,
            int ver,
            string asyncId) : base(id)
        {
            Status = status;
            CustCode = custCode;
            CustName = custName;
            CustDeptName = custDeptName;
            CustSex = custSex;
            CardNo = cardNo;
            CartType = cartType;
            CartStatus = cartStatus;
            FaceId = faceId;
            CustPlanId = custPlanId;
            // BeginTime and EndTime are stored independently, so nothing here keeps BeginTime
            // earlier than EndTime.
            BeginTime = beginTime;
            EndTime = endTime;
            Ver = ver;
            AsyncId = asyncId;
        }
    }
}
