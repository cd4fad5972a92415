/*
 * Defines a Guid-keyed entity linking one device, named by its DevSn string, to one customer,
 * named by the long CustId. It keeps its own copies of the customer's name, face id, sex and card
 * number, along with a version, so these can differ from the customer row until they are updated.
 * Status uses XztecoDevCustEnum. CreateTime and LastUpdateTime record when the link was made and
 * when it last changed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.Face.Xzteco.Enums;

namespace Zalvotia.Ics.Face.Xzteco.Devs
{
    /// <summary>
    /// 设备客户下方表
    /// </summary>
    public class XztecoDevCust : Entity<Guid>
    {
        /// <summary>
        /// 设备序列号
        /// </summary>
        [MaxLength(64)]
        public string DevSn { get; set; }

        /// <summary>
        /// 客户系统唯一参数
        /// </summary>
        public long CustId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime LastUpdateTime { get; set; }

        /// <summary>
        /// 状态0删除
        /// </summary>
        public XztecoDevCustEnum Status { get; set; }

        /// <summary>
        /// 客户姓名
        /// </summary>
        [MaxLength(64)]
        public string CustName { get; set; }

        /// <summary>
        /// 客户人脸唯一ID
        /// </summary>
        public long FaceId { get; set; }

        /// <summary>
        /// 客户性别
        /// </summary>
        public int CustSex { get; set; }

        /// <summary>
        /// 本地客户版本
        /// </summary>
        public int Ver { get; set; }

        /// <summary>
        /// 客户卡号
        /// </summary>
        [MaxLength(64)]
        public string CardNo { get; set; }

        /// <summary>
        /// Protected parameterless constructor, used when the persistence framework loads rows.
        /// </summary>
        protected XztecoDevCust()
        {

        }

        /// <summary>
        /// Passes id to the Entity base and copies each argument as given, so a CustName over 64
        /// characters or a null DevSn is not rejected here.
        /// </summary>
        public XztecoDevCust(Guid id,
            string devSn,
            long custId,
            DateTime createTime,
            DateTime lastUpdateTime,
            XztecoDevCustEnum status,
            string custName,
            long faceId,
            int custSex,
            int ver,
            string cardNo)
            : base(id)
        {
            DevSn = devSn;
            CustId = custId;
            CreateTime = createTime;
            LastUpdateTime = lastUpdateTime;
            Status = status;
            CustName = custName;
            FaceId = faceId;
            CustSex = custSex;
            Ver = ver;
            CardNo = cardNo;

        }
    }
}
