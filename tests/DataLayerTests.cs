using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using MelnoLia.Utility;
using Xunit;

namespace MelnoLia.Tests
{
    // The data-access code against the SQL Server stand-in (stubs/SqlServer), which .ci/run starts with the
    // install schema loaded; DbHelperSQL takes its connection string from App.config.
    public class DataLayerTests
    {
        static DataLayerTests() { TestEnvironment.UseTestDatabase(); }

        static readonly DateTime Up = new DateTime(2024, 3, 5, 13, 14, 15), Added = new DateTime(2023, 12, 31, 23, 59, 58);

        static MelnoLia.Data.Model.Area NewArea(string name)
        {
            return new MelnoLia.Data.Model.Area { Areaname = name, AreanameOneId = 1, AreanameTwoId = 2, AreanameThreeId = 3, Sort = 5, Remarks = "备注：" + name, UpTime = Up, AddTime = Added };
        }

        static MelnoLia.Model.dorbefen_Article NewArticle(int classId, string title, DateTime added)
        {
            var a = new MelnoLia.Model.dorbefen_Article { art_Title = title, CustomClassId = classId, art_AddTime = added, art_UpDateTime = added, art_Uid = 1, art_AudiTing = 1 };
            a.art_Attribute = a.art_AbTitle = a.art_TitleColor = a.art_Tags = a.art_From = a.art_Author = a.art_Pic = a.art_AbCon = a.art_Con = a.art_KeyWords = a.art_Description = a.art_HtmlFile = a.art_HrefUrl = a.art_Ato = "";
            return a;
        }

        static string Tag()
        {
            return Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void AreaAddedWithChineseTextAndDatesReadsBackTheSame()
        {
            var dal = new MelnoLia.Basic.DAL.Area();
            int id = dal.Add(NewArea("北京市朝阳区"));
            Assert.True(dal.Exists(id));
            var model = dal.GetModel(id);
            Assert.Equal(id, model.Id);
            Assert.Equal("北京市朝阳区", model.Areaname);
            Assert.Equal("备注：北京市朝阳区", model.Remarks);
            Assert.Equal(Up, model.UpTime);
            Assert.Equal(Added, model.AddTime);
        }

        [Fact]
        public void AreaUpdatedThenDeletedIsGone()
        {
            var dal = new MelnoLia.Basic.DAL.Area();
            var model = NewArea("上海");
            model.Id = dal.Add(model);
            model.Areaname = "上海市浦东新区";
            model.UpTime = new DateTime(2025, 1, 2, 3, 4, 5);
            Assert.True(dal.Update(model));
            Assert.Equal("上海市浦东新区", dal.GetModel(model.Id).Areaname);
            Assert.Equal(new DateTime(2025, 1, 2, 3, 4, 5), dal.GetModel(model.Id).UpTime);
            Assert.True(dal.Delete(model.Id));
            Assert.False(dal.Exists(model.Id));
            Assert.Null(dal.GetModel(model.Id));
            Assert.False(dal.Delete(model.Id));
        }

        [Fact]
        public void AreaListsTakeTheTopRowsOfAFilterInOrder()
        {
            var dal = new MelnoLia.Basic.DAL.Area();
            string tag = Tag();
            int first = dal.Add(NewArea("广州" + tag)), second = dal.Add(NewArea("广州" + tag)), third = dal.Add(NewArea("深圳" + tag));
            DataTable top = dal.GetList(1, "AREANAME like '广州%' and areaname like '%" + tag + "'", "Id desc").Tables[0];
            Assert.Equal(second, (int)Assert.Single(top.Rows.Cast<DataRow>())["Id"]);
            Assert.Equal(3, dal.GetRecordCount("Areaname like '%" + tag + "'"));
            Assert.True(dal.GetMaxId() > third);
            DataTable page = dal.GetListByPage("Areaname like '%" + tag + "'", "Id desc", 2, 3).Tables[0];
            Assert.Equal(new[] { second, first }, page.Rows.Cast<DataRow>().Select(r => (int)r["Id"]));
        }

        [Fact]
        public void ArticleKeepsLongChineseTextAndCountsViewsFromNothing()
        {
            var dal = new MelnoLia.DAL.dorbefen_Article();
            var article = NewArticle(1, "长文", DateTime.Now);
            article.art_Con = string.Concat(Enumerable.Repeat("正文内容，", 3000));
            int id = dal.Add(article);
            Assert.Equal(article.art_Con, dal.GetModel(id).art_Con);
            Assert.Equal("", dal.GetViews(id));
            dal.UpViews(id);
            dal.UpViews(id);
            Assert.Equal("2", dal.GetViews(id));
            dal.Delete(id);
            Assert.False(dal.Exists(id));
        }

        [Fact]
        public void ArticlePageFilteredByDatesWrittenInChineseCulture()
        {
            var dal = new MelnoLia.DAL.dorbefen_Article();
            int classId = new Random().Next(100000, int.MaxValue);
            for (int day = 1; day <= 3; day++)
                dal.Add(NewArticle(classId, "文章" + day, new DateTime(2024, 3, day, 8, 0, 0)));
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            try
            {
                // as 014/BasicContent/article.aspx.cs builds it: DateTime.ToString() of the page's culture
                string where = " 1=1 and CustomClassId=" + classId + " and art_title LIKE '%文章%' and art_AddTime BETWEEN '" + new DateTime(2024, 3, 2) + "' AND '" + new DateTime(2024, 3, 4) + "'";
                int pages = 0, count = 0;
                DataTable page = dal.GetListPage(1, 2, where, ref pages, ref count).Tables[0];
                Assert.Equal(2, count);
                Assert.Equal(2, pages);
                Assert.Equal("文章2", Assert.Single(page.Rows.Cast<DataRow>())["art_Title"]);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PageOfAnySelectComesWithItsRowCount()
        {
            var dal = new MelnoLia.Basic.DAL.Area();
            string tag = Tag();
            int first = dal.Add(NewArea("杭州" + tag));
            dal.Add(NewArea("杭州" + tag));
            dal.Add(NewArea("杭州" + tag));
            int pages = 0, count = 0;
            DataTable page = new MelnoLia.Basic.BasicDAL().GetListPageBySql("select * from Area where Areaname='杭州" + tag + "' order by Id desc", 2, 2, ref pages, ref count).Tables[0];
            Assert.Equal(3, count);
            Assert.Equal(2, pages);
            Assert.Equal(first, (int)Assert.Single(page.Rows.Cast<DataRow>())["Id"]);
        }

        [Fact]
        public void TransactionIsUndoneWhenOneStatementFails()
        {
            string name = "事务" + Tag();
            var sql = new List<string> { "insert into Area(Areaname) values ('" + name + "')", "insert into NoSuchTable(x) values (1)" };
            var error = Assert.Throws<SqlException>(() => DbHelperSQL.ExecuteSqlTran(sql));
            Assert.Contains("NoSuchTable", error.Message);
            var areas = new MelnoLia.Basic.DAL.Area();
            Assert.Equal(0, areas.GetRecordCount("Areaname='" + name + "'"));
            sql.RemoveAt(1);
            Assert.Equal(1, DbHelperSQL.ExecuteSqlTran(sql));
            Assert.Equal(1, areas.GetRecordCount("Areaname='" + name + "'"));
        }
    }
}
