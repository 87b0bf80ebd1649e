namespace 新版校级报名管理系统.KSAssign
{
    /// <summary>
    /// 互斥（绑定）组中的一个实验室
    /// </summary>
    public struct lab_struct
    {
        /// <summary>
        /// 实验室名称
        /// </summary>
        public string lab_name;
        /// <summary>
        /// 实验室安排的最大人数
        /// </summary>
        public int max_shu;
    }
}
