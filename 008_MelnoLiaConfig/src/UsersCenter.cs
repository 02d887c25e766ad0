namespace MelnoLia.Config
{
    /// <summary>
    /// 用户中心目录设置 under the older user centre's names; they are the settings PelraVio reads.
    /// </summary>
    public static class UsersCenter
    {
        /// <summary>用户中心根目录</summary>
        public static string UsersCenterDir { get { return PelraVio.PelraVioDir; } }
        /// <summary>模板目录</summary>
        public static string UsersCenterTem { get { return PelraVio.PelraVioTem; } }
        /// <summary>默认用户模板</summary>
        public static string UsersCenterTemDefault { get { return PelraVio.PelraVioTemDefault; } }
    }
}
