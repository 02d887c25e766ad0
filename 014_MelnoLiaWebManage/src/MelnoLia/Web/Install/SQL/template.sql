-- The default template group (the one siteinfo.config's TemplateGroup names), laid down as
-- Templates/Create.aspx.cs lays down a new group, but in use: its files are under
-- ~/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/. Templates: the home page, an article list, an
-- article page, a single page, a custom-content list, the page of a custom content item and a
-- transitional column's page (for article and for custom-content columns); columns: 首页 (which the front /
-- shows), 新闻 (a list of articles) and 关于我们 (a single page).

INSERT INTO dorbefen_TemplateGroup (Guid, Name, OfficialTemplate, Authen, Author, DownUrl, HttpUrl, ConPic, Pic, Con, IsUse, AddTime, UpTime)
VALUES ('2B62EB20-67AA-4295-9EF2-B866569887FB', '默认模板', 1, 0, 'MelnoLia', '', '', '', '', '系统默认模板集', 1, getdate(), getdate())

INSERT INTO dorbefen_Template (Guid, Acon, Con, FilePath, ConTable, TYPE, GroupGuid, AddTime, UpTime, tem_Acon, tem_FilePath, tem_ConTable, tem_Type)
VALUES ('9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F01', '首页', '首页(系统默认创建,可删除)', '~/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_首页.html', 'dorbefen_SinglePage', 2, '2B62EB20-67AA-4295-9EF2-B866569887FB', getdate(), getdate(), '首页', '/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_首页.html', 'dorbefen_SinglePage', -1)
INSERT INTO dorbefen_Template (Guid, Acon, Con, FilePath, ConTable, TYPE, GroupGuid, AddTime, UpTime, tem_Acon, tem_FilePath, tem_ConTable, tem_Type)
VALUES ('9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F02', '文章列表', '文章栏目的分页列表', '~/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_列表.html', 'dorbefen_Article', 1, '2B62EB20-67AA-4295-9EF2-B866569887FB', getdate(), getdate(), '文章列表', '/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_列表.html', 'dorbefen_Article', 1)
INSERT INTO dorbefen_Template (Guid, Acon, Con, FilePath, ConTable, TYPE, GroupGuid, AddTime, UpTime, tem_Acon, tem_FilePath, tem_ConTable, tem_Type)
VALUES ('9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F03', '文章内容', '文章的内容页', '~/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_文章.html', 'dorbefen_Article', 1, '2B62EB20-67AA-4295-9EF2-B866569887FB', getdate(), getdate(), '文章内容', '/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_文章.html', 'dorbefen_Article', 2)
INSERT INTO dorbefen_Template (Guid, Acon, Con, FilePath, ConTable, TYPE, GroupGuid, AddTime, UpTime, tem_Acon, tem_FilePath, tem_ConTable, tem_Type)
VALUES ('9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F04', '单页', '单页栏目', '~/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_单页.html', 'dorbefen_SinglePage', 2, '2B62EB20-67AA-4295-9EF2-B866569887FB', getdate(), getdate(), '单页', '/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_单页.html', 'dorbefen_SinglePage', -2)
INSERT INTO dorbefen_Template (Guid, Acon, Con, FilePath, ConTable, TYPE, GroupGuid, AddTime, UpTime, tem_Acon, tem_FilePath, tem_ConTable, tem_Type)
VALUES ('9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F05', '内容', '自定义内容的内容页', '~/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_内容.html', 'dorbefen_Content', 1, '2B62EB20-67AA-4295-9EF2-B866569887FB', getdate(), getdate(), '内容', '/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_内容.html', 'dorbefen_Content', 2)

INSERT INTO dorbefen_CustomClass (cc_Name, cc_P_id, cc_Dirname, cc_HtmlFile, cc_Link, cc_Tax, cc_Display, cc_ConTable, cc_Type, cc_Domain, cc_Title, cc_KeyWords, cc_Description, cc_Con, cc_Pic, cc_AddTime, cc_TemplateGroup, cc_Guid, cc_PGuid, cc_TemplateGuid, cc_ContemplateGuid, cc_InputTemplateGuid, cc_Target, cc_UpTime)
VALUES ('首页', 0, '', 'index.html', '', 0, 'block', 'dorbefen_CustomClass', 2, '', '首页', '', '', '此处为模板初始化的首页模板,名为''首页''的栏目是所有模板集必须的。', '', getdate(), '2B62EB20-67AA-4295-9EF2-B866569887FB', '5d0c1a6e-3b7f-4e42-9a1d-7c2e8f4b6a01', '', '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F01', '', '', '', getdate())
INSERT INTO dorbefen_CustomClass (cc_Name, cc_P_id, cc_Dirname, cc_HtmlFile, cc_Link, cc_Tax, cc_Display, cc_ConTable, cc_Type, cc_Domain, cc_Title, cc_KeyWords, cc_Description, cc_Con, cc_Pic, cc_AddTime, cc_TemplateGroup, cc_Guid, cc_PGuid, cc_TemplateGuid, cc_ContemplateGuid, cc_InputTemplateGuid, cc_Target, cc_UpTime)
VALUES ('新闻', 0, 'news', 'index.html', '', 1, 'block', 'dorbefen_Article', 1, '', '新闻', '', '', '', '', getdate(), '2B62EB20-67AA-4295-9EF2-B866569887FB', '5d0c1a6e-3b7f-4e42-9a1d-7c2e8f4b6a02', '', '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F02', '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F03', '', '', getdate())
INSERT INTO dorbefen_CustomClass (cc_Name, cc_P_id, cc_Dirname, cc_HtmlFile, cc_Link, cc_Tax, cc_Display, cc_ConTable, cc_Type, cc_Domain, cc_Title, cc_KeyWords, cc_Description, cc_Con, cc_Pic, cc_AddTime, cc_TemplateGroup, cc_Guid, cc_PGuid, cc_TemplateGuid, cc_ContemplateGuid, cc_InputTemplateGuid, cc_Target, cc_UpTime)
VALUES ('关于我们', 0, 'about', 'index.html', '', 2, 'block', 'dorbefen_SinglePage', 2, '', '关于我们', '', '', '', '', getdate(), '2B62EB20-67AA-4295-9EF2-B866569887FB', '5d0c1a6e-3b7f-4e42-9a1d-7c2e8f4b6a03', '', '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F04', '', '', '', getdate())

-- Templates for the other column kinds: the page of a transitional column (TYPE 0, its sub-columns), for
-- either content table, and the paged list of a custom-content column.
INSERT INTO dorbefen_Template (Guid, Acon, Con, FilePath, ConTable, TYPE, GroupGuid, AddTime, UpTime, tem_Acon, tem_FilePath, tem_ConTable, tem_Type)
VALUES ('9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F06', '栏目列表', '过渡栏目的下级栏目', '~/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_栏目.html', 'dorbefen_Article', 0, '2B62EB20-67AA-4295-9EF2-B866569887FB', getdate(), getdate(), '栏目列表', '/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_栏目.html', 'dorbefen_Article', 0)
INSERT INTO dorbefen_Template (Guid, Acon, Con, FilePath, ConTable, TYPE, GroupGuid, AddTime, UpTime, tem_Acon, tem_FilePath, tem_ConTable, tem_Type)
VALUES ('9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F07', '栏目列表', '过渡栏目的下级栏目', '~/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_栏目.html', 'dorbefen_Content', 0, '2B62EB20-67AA-4295-9EF2-B866569887FB', getdate(), getdate(), '栏目列表', '/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_栏目.html', 'dorbefen_Content', 0)
INSERT INTO dorbefen_Template (Guid, Acon, Con, FilePath, ConTable, TYPE, GroupGuid, AddTime, UpTime, tem_Acon, tem_FilePath, tem_ConTable, tem_Type)
VALUES ('9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F08', '内容列表', '自定义内容栏目的分页列表', '~/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_内容列表.html', 'dorbefen_Content', 1, '2B62EB20-67AA-4295-9EF2-B866569887FB', getdate(), getdate(), '内容列表', '/Template/2B62EB20-67AA-4295-9EF2-B866569887FB/_内容列表.html', 'dorbefen_Content', 1)
-- The custom-content list's pager in the other languages.
INSERT INTO dorbefen_TemplateLanguage (TemId, ChineseValue, TraditionalChineseValue, EnglishValue, JapaneseValue, KoreanValue, OtherValue, UpTime, AddTime) SELECT ID, '首页', '首頁', 'Home', '', '', '', getdate(), getdate() FROM dorbefen_Template WHERE Guid = '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F08'
INSERT INTO dorbefen_TemplateLanguage (TemId, ChineseValue, TraditionalChineseValue, EnglishValue, JapaneseValue, KoreanValue, OtherValue, UpTime, AddTime) SELECT ID, '上一页', '上一頁', 'Previous', '', '', '', getdate(), getdate() FROM dorbefen_Template WHERE Guid = '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F08'
INSERT INTO dorbefen_TemplateLanguage (TemId, ChineseValue, TraditionalChineseValue, EnglishValue, JapaneseValue, KoreanValue, OtherValue, UpTime, AddTime) SELECT ID, '下一页', '下一頁', 'Next', '', '', '', getdate(), getdate() FROM dorbefen_Template WHERE Guid = '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F08'
INSERT INTO dorbefen_TemplateLanguage (TemId, ChineseValue, TraditionalChineseValue, EnglishValue, JapaneseValue, KoreanValue, OtherValue, UpTime, AddTime) SELECT ID, '末页', '末頁', 'Last', '', '', '', getdate(), getdate() FROM dorbefen_Template WHERE Guid = '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F08'
INSERT INTO dorbefen_TemplateLanguage (TemId, ChineseValue, TraditionalChineseValue, EnglishValue, JapaneseValue, KoreanValue, OtherValue, UpTime, AddTime) SELECT ID, '尾页', '尾頁', 'End', '', '', '', getdate(), getdate() FROM dorbefen_Template WHERE Guid = '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F08'

-- The texts of the article list's pager (<language> tags of ParseHTML.PageLabel) in the other languages.
INSERT INTO dorbefen_TemplateLanguage (TemId, ChineseValue, TraditionalChineseValue, EnglishValue, JapaneseValue, KoreanValue, OtherValue, UpTime, AddTime) SELECT ID, '首页', '首頁', 'Home', '', '', '', getdate(), getdate() FROM dorbefen_Template WHERE Guid = '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F02'
INSERT INTO dorbefen_TemplateLanguage (TemId, ChineseValue, TraditionalChineseValue, EnglishValue, JapaneseValue, KoreanValue, OtherValue, UpTime, AddTime) SELECT ID, '上一页', '上一頁', 'Previous', '', '', '', getdate(), getdate() FROM dorbefen_Template WHERE Guid = '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F02'
INSERT INTO dorbefen_TemplateLanguage (TemId, ChineseValue, TraditionalChineseValue, EnglishValue, JapaneseValue, KoreanValue, OtherValue, UpTime, AddTime) SELECT ID, '下一页', '下一頁', 'Next', '', '', '', getdate(), getdate() FROM dorbefen_Template WHERE Guid = '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F02'
INSERT INTO dorbefen_TemplateLanguage (TemId, ChineseValue, TraditionalChineseValue, EnglishValue, JapaneseValue, KoreanValue, OtherValue, UpTime, AddTime) SELECT ID, '末页', '末頁', 'Last', '', '', '', getdate(), getdate() FROM dorbefen_Template WHERE Guid = '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F02'
INSERT INTO dorbefen_TemplateLanguage (TemId, ChineseValue, TraditionalChineseValue, EnglishValue, JapaneseValue, KoreanValue, OtherValue, UpTime, AddTime) SELECT ID, '尾页', '尾頁', 'End', '', '', '', getdate(), getdate() FROM dorbefen_Template WHERE Guid = '9F4E5A61-2C1B-4D3E-8A7F-0B1C2D3E4F02'
