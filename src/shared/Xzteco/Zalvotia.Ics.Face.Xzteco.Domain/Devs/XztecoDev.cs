/*
 * Defines the device entity, whose string Id is a separate property from its DevSn serial number,
 * and nothing here keeps the two equal. Besides name, owning company and status, it tracks
 * per-device version numbers for customers, customer time plans, access plans and parameter
 * settings. It also holds counts of customers, faces and cards, and timestamps for creation, last
 * heartbeat and customer updates. AsyncUrl holds a URL of up to 1024 characters. All properties
 * have public setters, and the constructor copies their values without checks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Face.Xzteco.Devs
{
    /// <summary>
    /// 设备信息
    /// </summary>
    public class XztecoDev : Entity<string>
    {
        /// <summary>
        /// 设备名称
        /// </summary>
        [MaxLength(512)]
        public string Name { get; set; }

        /// <summary>
        /// 机构ID
        /// </summary>
        public Guid CompanyId { get; set; }

        /// <summary>
        /// 设备SN号
        /// </summary>
        [MaxLength(256)]
        public string DevSn { get; set; }

        /// <summary>
        /// 设备状态0无效1有效
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 设备软件版本
        /// </summary>
        public string App_ver { get; set; }

        /// <summary>
        /// 客户版本号
        /// </summary>
        public int CustVer { get; set; }

        /// <summary>
        /// 客户数（激活过的）
        /// </summary>
        public int CustCount { get; set; }

        /// <summary>
        /// 人脸数
        /// </summary>
        public int FaceCount { get; set; }

        /// <summary>
        /// 卡片数
        /// </summary>
        public int CardCount { get; set; }

        /// <summary>
        /// 客户时间计划版本号
        /// </summary>
        public int CustPlanVer { get; set; }

        /// <summary>
        /// 访问权限时间计划版本号
        /// </summary>
        public int AcePlanVer { get; set; }

        /// <summary>
        /// 参数配置的版本
        /// </summary>
        public int ParamVer { get; set; }

        /// <summary>
        /// 备用1
        /// </summary>
        public string Back1 { get; set; }

        /// <summary>
        /// 备用2
        /// </summary>
        public string Back2 { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 最后心跳时间
        /// </summary>
        public DateTime LastHeartBeatTime { get; set; }

        /// <summary>
        /// 客户版本更改时间
        /// </summary>
        public DateTime CustVerTime { get; set; }

        /// <summary>
        /// 最后获取最新客户时间
        /// </summary>
        public DateTime CustLastUpdateTime { get; set; }

        /// <summary>
        /// 异步URL
        /// </summary>
        [MaxLength(1024)]
        public string AsyncUrl { get; set; }

        /// <summary>
        /// Protected parameterless constructor lets the persistence framework build instances when
        /// it loads rows.
        /// </summary>
        protected XztecoDev()
        {
        }

        /// <summary>
        /// Passes id to the Entity base and stores the other nineteen arguments as given.
        /// CreateTime and the other times come from the caller, not the clock, and App_ver, Back1
        /// and Back2 carry no length limit.
        /// </summary>
        public XztecoDev(string id,
            string name,
            Guid companyId,
            string devSn,
            int status,
            string app_ver,
            int custVer,
            int custCount,
            int faceCount,
            int cardCount,
            int custPlanVer,
            int acePlanVer,
            int paramVer,
            string back1,
            string back2,
            DateTime createTime,
            DateTime lastHeartBeatTime,
            DateTime custVerTime,
            DateTime custLastUpdateTime,
            string asyncUrl) : base(id)
        {
            Name = name;
            CompanyId = companyId;
            DevSn = devSn;
            Status = status;
            App_ver = app_ver;
            // CustVer and its change time CustVerTime arrive as separate arguments, so the
            // constructor does not keep them consistent with each other.
            CustVer = custVer;
            CustCount = custCount;
            // FaceCount and CardCount are copied as plain ints, with no check that they fit with
            // CustCount.
            FaceCount = faceCount;
            CardCount = cardCount;
            CustPlanVer = custPlanVer;
            AcePlanVer = acePlanVer;
            ParamVer = paramVer;
            Back1 = back1;
            Back2 = back2;
            CreateTime = createTime;
            LastHeartBeatTime = lastHeartBeatTime;
            CustVerTime = custVerTime;
            CustLastUpdateTime = custLastUpdateTime;
            AsyncUrl = asyncUrl;
        }
    }
}
