/*
 * Checks the lookup of a tag's default query by tag name: a known name yields its table and an SQL
 * text filtered by the {key_id} token, and an unknown name raises KeyNotFoundException.
 */
using System.Collections.Generic;
using MelnoLia.Config;
using Xunit;

namespace MelnoLia.Tests
{
    // The template parser looks up a tag's default query by its name.
    public class ParseTagSqlTests
    {
        [Fact]
        public void ArticleContentTagQueriesTheArticleById()
        {
            TagSql sql = ParseCorrSql.GetCorrSqlByIname("文章内容");
            Assert.Equal("dorbefen_Article", sql.Table);
            Assert.Contains("art_ID={key_id}", sql.Sql);
        }

        [Fact]
        public void UnknownTagNameThrows()
        {
            Assert.Throws<KeyNotFoundException>(() => ParseCorrSql.GetCorrSqlByIname("没有这个标签"));
        }
    }
}
