/*
 * Defines a long-keyed entity recording an uploaded image: its file name, its creation time, and
 * its URL of up to 2048 characters. The protected constructor serves the persistence framework,
 * and the public one stores the three values without checks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Face.Xzteco.Files
{
    public class XztecoFile : Entity<long>
    {
        /// <summary>
        /// 图片名称
        /// </summary>
        [MaxLength(256)]
        public string FileName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 上传文件URL
        /// </summary>
        [MaxLength(2048)]
        public string ImageUrl { get; set; }

        protected XztecoFile()
        {
        }

        public XztecoFile(long id,
            string fileName,
            DateTime createTime,
            string imageUrl) : base(id)
        {
            FileName = fileName;
            CreateTime = createTime;
            ImageUrl = imageUrl;
        }

    }
}
