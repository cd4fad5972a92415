namespace Zalvotia.Ics.Face.Xzteco.Enums
{
    /// <summary>
    /// 设备客户下方状态
    /// </summary>
    public enum XztecoDevCustEnum
    {
        /// <summary>
        /// 删除
        /// </summary>
        Deleted = 0,

        /// <summary>
        /// 有效
        /// </summary>
        Valid = 1
    }
}
