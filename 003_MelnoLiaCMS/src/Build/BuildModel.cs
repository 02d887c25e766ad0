namespace MelnoLia.CMS.Build
{
    /// <summary>
    /// 构建模型基类
    /// 用来将设计单元（栏目、单页）构建到一个确定的位置
    /// </summary>
    class BuildModel
    {
        #region 通用生成模块【继承自BuildModel】
        /// <summary>
        /// 模板生成需继承本类
        /// </summary>
        public BuildModel()
        { }

        #endregion
    }
}
