using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Face.Xzteco.Records
{
    /// <summary>
    /// 设备进出记录
    /// </summary>
    public class XztecoRecord : Entity<Guid>
    {
        /// <summary>
        /// 设备SN号
        /// </summary>
        public string DevSn { get; set; }

        /// <summary>
        /// 记录编号
        /// </summary>
        public string RecordNo { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        public string CardNo { get; set; }

        /// <summary>
        /// 客户编码
        /// </summary>
        public string CustCode { get; set; }

        /// <summary>
        /// 记录类型0 刷脸 1刷卡
        /// </summary>
        public int RecordType { get; set; }

        /// <summary>
        /// 体温
        /// </summary>
        public string Temp { get; set; }

        /// <summary>
        /// 体温状态0正常1暂存
        /// </summary>
        public int TempStatus { get; set; }

        /// <summary>
        /// 拍摄人脸照片地址
        /// </summary>
        public string FaceImageUrl { get; set; }

        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime RecordTime { get; set; }

        /// <summary>
        /// 是否合法 0不合法 1合法
        /// </summary>
        public int IsLegal { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 备用1
        /// </summary>
        public string Back1 { get; set; }


        /// <summary>
        /// For the ORM; a blank record has RecordTime at DateTime.MinValue and every code at zero.
        /// </summary>
        protected XztecoRecord()
        {

        }

        /// <summary>
        /// The codes are plain ints with no check: RecordType 0 is a face scan and 1 a card swipe,
        /// TempStatus 0 is normal and 1 held, and IsLegal 0 is not allowed and 1 allowed. Temp is a
        /// string, so the reading is kept as text and never parsed here.
        /// </summary>
        public XztecoRecord(Guid id,
            string devSn,
            string recordNo,
            string cardNo,
            string custCode,
            int recordType,
            string temp,
            int tempStatus,
            string faceImageUrl,
            DateTime recordTime,
            int isLegal,
            string remark,
            string back1)
            : base(id)
        {
            DevSn = devSn;
            RecordNo = recordNo;
            CardNo = cardNo;
            CustCode = custCode;
            RecordType = recordType;
            Temp = temp;
            TempStatus = tempStatus;
            FaceImageUrl = faceImageUrl;
            RecordTime = recordTime;
            IsLegal = isLegal;
            Remark = remark;
            Back1 = back1;
        }

    }
}
