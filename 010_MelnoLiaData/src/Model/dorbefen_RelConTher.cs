/*
 * Holds one link between a row of some table and class ids, stored as a serializable object. The
 * other row is identified by a table name string plus an int id. Each property reads and writes
 * its field directly, so ints start at 0, rct_ConTable at null and rct_AddTime with no value.
 */
using System;

namespace MelnoLia.Data.Model
{
    /// <summary>
    /// Model类信息
    /// </summary>
    [Serializable]
    public class dorbefen_RelConTher
    {
        public dorbefen_RelConTher()
        { }
        #region Model
        private int _rct_id;
        /// <summary>
        /// rct_KeyId and rct_ConTable only make sense together. Nothing here checks that the pair
        /// names an existing row.
        /// </summary>
        private int _rct_keyid;
        private   string _rct_contable;
        /// <summary>
        /// CustomClassId has no rct_ prefix, unlike its neighbours. Code that reads these
        /// properties by name must use it exactly as written.
        /// </summary>
        private int _customclassid;
        /// <summary>
        /// rct_SpecialId and rct_SpecialClassId are independent ints that start at 0; nothing here
        /// checks them against each other.
        /// </summary>
        private int _rct_specialid;
        private int _rct_specialclassid;
        private DateTime? _rct_addtime;
        /// <summary>
        /// 编号
        /// </summary>
        public int rct_ID
        {
            set { _rct_id = value; }
            get { return _rct_id; }
        }
        /// <summary>
        /// 属于那个数据表
        /// </summary>
        public int rct_KeyId
        {
            set { _rct_keyid = value; }
            get { return _rct_keyid; }
        }
        /// <summary>
        /// 关联数据表名
        /// </summary>
        public string rct_ConTable
        {
            set { _rct_contable = value; }
            get { return _rct_contable; }
        }
        /// <summary>
        /// 栏目编号
        /// </summary>
        public int CustomClassId
        {
            set { _customclassid = value; }
            get { return _customclassid; }
        }
        /// <summary>
        /// 专题编号
        /// </summary>
        public int rct_SpecialId
        {
            set { _rct_specialid = value; }
            get { return _rct_specialid; }
        }
        /// <summary>
        /// 专题栏目编号
        /// </summary>
        public int rct_SpecialClassId
        {
            set { _rct_specialclassid = value; }
            get { return _rct_specialclassid; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? rct_AddTime
        {
            set { _rct_addtime = value; }
            get { return _rct_addtime; }
        }
        #endregion Model

    }
}
