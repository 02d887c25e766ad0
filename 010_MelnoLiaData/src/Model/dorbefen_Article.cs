using System;
using System.Data.SqlClient;

namespace MelnoLia.Data.Model
{	
	/// <summary>
	/// 表[dorbefen_Article]的实体类
	///</summary>
	[Serializable]
	public class dorbefen_Article
	{
		#region 字段
		private int _art_id;
		private string _art_attribute;
		private string _art_title;
		private string _art_abtitle;
		private string _art_titlecolor;
		private string _art_tags;
		private string _art_from;
		private string _art_author;
		private string _art_pic;
		private string _art_abcon;
		private string _art_con;
		private string _art_keywords;
		private string _art_description;
		private string _art_htmlfile;
		private string _art_hrefurl;
		/// <summary>
		/// The mark letters are kept in one string, not a flags enum. The letters are listed on
		/// dorbefen_Content.Ato.
		/// </summary>
		private string _art_ato;
		private int _art_uid;
		/// <summary>
		/// Held as int, matching the type of dorbefen_CustomClass.cc_ID.
		/// </summary>
		private int _customclassid;
		/// <summary>
		/// The audit state is an int rather than a bool, so values other than 0 and 1 can be
		/// stored. Nothing here restricts them.
		/// </summary>
		private int _art_auditing;
		/// <summary>
		/// The page view count is an int, capped at 2,147,483,647.
		/// </summary>
		private int _art_views;
		/// <summary>
		/// True means static generation and false means dynamic. A new instance starts false.
		/// </summary>
		private bool _art_pageway;
		private bool _art_isallowcomment;
		/// <summary>
		/// IsCreated and Build are separate flags, and both start false. Build is reserved.
		/// </summary>
		private bool _art_iscreated;
		private bool _art_build;
		/// <summary>
		/// Both times start null here, unlike dorbefen_Content, which stamps the construction time.
		/// </summary>
		private Nullable<DateTime> _art_updatetime;
		private Nullable<DateTime> _art_addtime;
		#endregion

		#region 构造函数
		/// <summary>
		/// Serializable, so renaming a field breaks reading data serialized before the rename.
		/// </summary>
		public dorbefen_Article() {}
		#endregion
		
		#region 属性
		/// <summary>
		/// Primary key; 0 on a new instance.
		/// </summary>
		public int art_ID
		{
			get{ return _art_id;}
			set{ _art_id=value;}
		}
		/// <summary>
		/// 标签
		///</summary>
		public string art_Attribute
		{
			get{ return _art_attribute;}
			set{ _art_attribute=value;}
		}
		/// <summary>
		/// 文档标题
		///</summary>
		public string art_Title
		{
			get{ return _art_title;}
			set{ _art_title=value;}
		}
		/// <summary>
		/// 标题简写
		///</summary>
		public string art_AbTitle
		{
			get{ return _art_abtitle;}
			set{ _art_abtitle=value;}
		}
		/// <summary>
		/// 标题颜色
		///</summary>
		public string art_TitleColor
		{
			get{ return _art_titlecolor;}
			set{ _art_titlecolor=value;}
		}
		/// <summary>
		/// TAGS状
		///</summary>
		public string art_Tags
		{
			get{ return _art_tags;}
			set{ _art_tags=value;}
		}
		/// <summary>
		/// 来源
		///</summary>
		public string art_From
		{
			get{ return _art_from;}
			set{ _art_from=value;}
		}
		/// <summary>
		/// 作者
		///</summary>
		public string art_Author
		{
			get{ return _art_author;}
			set{ _art_author=value;}
		}
		/// <summary>
		/// 标题图片地址
		///</summary>
		public string art_Pic
		{
			get{ return _art_pic;}
			set{ _art_pic=value;}
		}
		/// <summary>
		/// 内容摘要
		///</summary>
		public string art_AbCon
		{
			get{ return _art_abcon;}
			set{ _art_abcon=value;}
		}
		/// <summary>
		/// 文档内容
		///</summary>
		public string art_Con
		{
			get{ return _art_con;}
			set{ _art_con=value;}
		}
		/// <summary>
		/// SEO关键词
		///</summary>
		public string art_KeyWords
		{
			get{ return _art_keywords;}
			set{ _art_keywords=value;}
		}
		/// <summary>
		/// SEO描述
		///</summary>
		public string art_Description
		{
			get{ return _art_description;}
			set{ _art_description=value;}
		}
		/// <summary>
		/// HTML文件名
		///</summary>
		public string art_HtmlFile
		{
			get{ return _art_htmlfile;}
			set{ _art_htmlfile=value;}
		}
		/// <summary>
		/// 外部超链接
		///</summary>
		public string art_HrefUrl
		{
			get{ return _art_hrefurl;}
			set{ _art_hrefurl=value;}
		}
		/// <summary>
		/// 标记
		///</summary>
		public string art_Ato
		{
			get{ return _art_ato;}
			set{ _art_ato=value;}
		}
		/// <summary>
		/// 发布人ID
		///</summary>
		public int art_Uid
		{
			get{ return _art_uid;}
			set{ _art_uid=value;}
		}
		/// <summary>
		/// 权限TID
		///</summary>
		public int CustomClassId
		{
			get{ return _customclassid;}
			set{ _customclassid=value;}
		}
		/// <summary>
		/// 是否审核
		///</summary>
		public int art_AudiTing
		{
			get{ return _art_auditing;}
			set{ _art_auditing=value;}
		}
		/// <summary>
		/// PV
		///</summary>
		public int art_Views
		{
			get{ return _art_views;}
			set{ _art_views=value;}
		}
		/// <summary>
		/// 文档生成方式1，静态0，动态
		///</summary>
		public bool art_PageWay
		{
			get{ return _art_pageway;}
			set{ _art_pageway=value;}
		}
		/// <summary>
		/// 是否允许评论
		///</summary>
		public bool art_IsAllowComment
		{
			get{ return _art_isallowcomment;}
			set{ _art_isallowcomment=value;}
		}
		/// <summary>
		/// 是否生成
		///</summary>
		public bool art_IsCreated
		{
			get{ return _art_iscreated;}
			set{ _art_iscreated=value;}
		}
		/// <summary>
		/// 保留
		///</summary>
		public bool art_Build
		{
			get{ return _art_build;}
			set{ _art_build=value;}
		}
		/// <summary>
		/// 最后修改时间
		///</summary>
		public Nullable<DateTime> art_UpDateTime
		{
			get{ return _art_updatetime;}
			set{ _art_updatetime=value;}
		}
		/// <summary>
		/// 添加日期
		///</summary>
		public Nullable<DateTime> art_AddTime
		{
			get{ return _art_addtime;}
			set{ _art_addtime=value;}
		}
		#endregion
	}
}
