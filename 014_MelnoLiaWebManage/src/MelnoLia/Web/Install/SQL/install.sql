-- MelnoLia CMS database schema (SQL Server): tables, views, function and paging procedures.
-- Batches are separated by GO lines. Run once on an empty database with a Chinese collation
-- (e.g. Chinese_PRC_CI_AS); seed rows come from the install wizard's own script.

-- Tables (both program generations; tables shaped differently get the union of columns)
CREATE TABLE Area (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Areaname varchar(4000) NULL,
    AreanameOneId int NULL,
    AreanameTwoId int NULL,
    AreanameThreeId int NULL,
    Sort int NULL,
    Remarks varchar(4000) NULL,
    UpTime datetime NULL,
    AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_AdminInfo (
    adm_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    adm_UName varchar(4000) NULL,
    adm_UPassword varchar(4000) NULL,
    adm_Unlock bit NULL,
    adm_TrueName varchar(4000) NULL,
    adm_Email varchar(4000) NULL,
    adm_Mphone varchar(4000) NULL,
    adm_con1 varchar(4000) NULL,
    adm_con2 varchar(4000) NULL,
    adm_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Ads (
    ads_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ads_Name varchar(4000) NULL,
    ads_Type int NULL,
    ads_Blank varchar(4000) NULL,
    ads_Click int NULL,
    ads_View int NULL,
    ads_Con varchar(4000) NULL,
    ads_ResUrl varchar(4000) NULL,
    ads_Href varchar(4000) NULL,
    ads_Text varchar(4000) NULL,
    ads_TextStyle varchar(4000) NULL,
    ads_StartTime datetime NULL,
    ads_EndTime datetime NULL,
    ads_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_API (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name varchar(4000) NULL,
    EnName varchar(4000) NULL,
    Con varchar(4000) NULL,
    UseType int NULL,
    KeyTable varchar(4000) NULL,
    ShowColum varchar(4000) NULL,
    InputColum varchar(4000) NULL,
    IsDomain varchar(4000) NULL,
    IsIpList varchar(4000) NULL,
    StaticWhere varchar(4000) NULL,
    RequestMode float NULL,
    CallInt float NULL,
    NoRepeatColumList varchar(4000) NULL,
    NoDataCoumList varchar(4000) NULL,
    ReturnData int NULL,
    AdminId int NULL,
    AddTime datetime NULL DEFAULT (getdate()),
    UpTime datetime NULL
)

CREATE TABLE dorbefen_Article (
    art_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    art_Attribute varchar(4000) NULL,
    art_Title varchar(4000) NULL,
    art_AbTitle varchar(4000) NULL,
    art_TitleColor varchar(4000) NULL,
    art_Tags varchar(4000) NULL,
    art_From varchar(4000) NULL,
    art_Author varchar(4000) NULL,
    art_Pic varchar(4000) NULL,
    art_AbCon varchar(4000) NULL,
    art_Con varchar(max) NULL,
    art_KeyWords varchar(4000) NULL,
    art_Description varchar(4000) NULL,
    art_HtmlFile varchar(4000) NULL,
    art_HrefUrl varchar(4000) NULL,
    art_Ato varchar(4000) NULL,
    art_Uid int NULL,
    CustomClassId int NULL,
    art_AudiTing int NULL,
    art_Views int NULL,
    art_PageWay bit NULL,
    art_IsAllowComment bit NULL,
    art_IsCreated bit NULL,
    art_Build bit NULL,
    art_UpDateTime datetime NULL,
    art_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Ask_Class (
    ask_Class_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ask_Class_Name varchar(4000) NULL,
    ask_Class_Parent_Id varchar(4000) NULL,
    ask_Class_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Ask_Key (
    ask_Key_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ask_Key_Con varchar(4000) NULL,
    ask_Key_Top_Id int NULL,
    ask_Key_Author varchar(4000) NULL,
    ask_Key_State int NULL,
    ask_Key_Ar int NULL,
    ask_Key_Cip varchar(4000) NULL,
    ask_Key_AddiTme datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Ask_Top (
    ask_Top_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ask_Top_Title varchar(4000) NULL,
    ask_Top_Con varchar(4000) NULL,
    ask_Author varchar(4000) NULL,
    ask_Pv int NULL,
    ask_State int NULL,
    ask_Int int NULL,
    ask_Cla_Id int NULL,
    ask_Ar int NULL,
    ask_Cip varchar(4000) NULL,
    ask_Top_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_BuildTask (
    bt_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    bt_Gid varchar(4000) NULL,
    bt_Body varchar(4000) NULL,
    bt_Body_Id int NULL,
    bt_Body_Act varchar(4000) NULL,
    bt_State int NULL,
    bt_Refer varchar(4000) NULL,
    bt_AddTime datetime NULL DEFAULT (getdate()),
    bt_FulTime datetime NULL
)

CREATE TABLE dorbefen_CityData (
    id int NOT NULL PRIMARY KEY,
    code varchar(50) NULL,
    province varchar(50) NULL DEFAULT (''),
    city varchar(50) NULL DEFAULT (''),
    district varchar(50) NULL DEFAULT (''),
    parent int NULL
)

CREATE TABLE dorbefen_Content (
    ContentId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Attribute varchar(4000) NULL,
    Title varchar(4000) NULL,
    AbTitle varchar(4000) NULL,
    TitleColor varchar(4000) NULL,
    Tags varchar(4000) NULL,
    Pic varchar(4000) NULL,
    AbCon varchar(4000) NULL,
    Con varchar(max) NULL,
    KeyWords varchar(4000) NULL,
    Description varchar(4000) NULL,
    HtmlFile varchar(4000) NULL,
    HrefUrl varchar(4000) NULL,
    Ato varchar(4000) NULL,
    Uid int NULL,
    CustomClassId int NULL,
    AudiTing int NULL,
    Views int NULL,
    PageWay bit NULL,
    IsAllowComment bit NULL,
    IsCreated bit NULL,
    Build bit NULL,
    TempleteId int NULL,
    Usual1 varchar(max) NULL,
    Usual2 varchar(max) NULL,
    Usual3 varchar(max) NULL,
    Usual4 varchar(max) NULL,
    Usual5 varchar(max) NULL,
    Usual6 varchar(max) NULL,
    Usual7 varchar(max) NULL,
    Usual8 varchar(max) NULL,
    Usual9 varchar(max) NULL,
    Usual10 varchar(max) NULL,
    Usual11 varchar(max) NULL,
    Usual12 varchar(max) NULL,
    Usual13 varchar(max) NULL,
    Usual14 varchar(max) NULL,
    Usual15 varchar(max) NULL,
    UpDateTime datetime NULL,
    AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_ContentItem (
    ItemId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ItemName varchar(4000) NULL,
    FormElementsId int NULL,
    TypeId int NULL,
    Tax int NULL,
    Uid int NULL,
    AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_ContentType (
    TypeId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TypeName varchar(4000) NULL,
    Uid int NULL,
    AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_ContentValue (
    ValueId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ItemId int NULL,
    ValueDate varchar(max) NULL,
    ContentId int NULL,
    Uid int NULL,
    AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_CustomClass (
    cc_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    cc_Name varchar(4000) NULL,
    cc_P_id int NULL,
    cc_Dirname varchar(4000) NULL,
    cc_HtmlFile varchar(4000) NULL,
    cc_Link varchar(4000) NULL,
    cc_Tax int NULL,
    cc_Display varchar(4000) NULL,
    cc_ConTable varchar(4000) NULL,
    cc_Template varchar(4000) NULL,
    cc_Contemplate varchar(4000) NULL,
    cc_Type int NULL,
    cc_Domain varchar(4000) NULL,
    cc_Title varchar(4000) NULL,
    cc_KeyWords varchar(4000) NULL,
    cc_Description varchar(4000) NULL,
    cc_Con varchar(4000) NULL,
    cc_Pic varchar(4000) NULL,
    cc_AddTime datetime NULL DEFAULT (getdate()),
    cc_TemplateGroup varchar(4000) NULL,
    cc_Guid varchar(4000) NULL,
    cc_PGuid varchar(4000) NULL,
    cc_DataTid int NULL,
    cc_TemplateGuid varchar(4000) NULL,
    cc_ContemplateGuid varchar(4000) NULL,
    cc_InputTemplateGuid varchar(4000) NULL,
    cc_Target varchar(4000) NULL,
    cc_UpTime datetime NULL
)

CREATE TABLE dorbefen_DataTemplate (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TemplateName varchar(4000) NULL,
    TemplateId int NULL,
    TemplateProjectId int NULL,
    Sort int NULL,
    Control varchar(4000) NULL,
    Content varchar(4000) NULL,
    Validate int NULL,
    Remarks varchar(4000) NULL,
    UpTime datetime NULL,
    AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Discuss (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    dis_ID AS (Id),
    DiscussId int NULL,
    ByUserId int NULL,
    NiceName varchar(4000) NULL,
    KeyTable varchar(4000) NULL,
    KeyId int NULL,
    Aud int NULL,
    Con varchar(4000) NULL,
    AddTime datetime NULL DEFAULT (getdate()),
    UpTime datetime NULL,
    dis_Con varchar(4000) NULL,
    dis_Nice_Name varchar(4000) NULL,
    dis_Uid int NULL,
    dis_ConTable varchar(4000) NULL,
    dis_Key_Id int NULL,
    dis_Aud bit NULL,
    dis_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_ExtField (
    extf_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    extf_Type_Name varchar(4000) NULL,
    extf_Name1 varchar(4000) NULL,
    extf_Name2 varchar(4000) NULL,
    extf_Name3 varchar(4000) NULL,
    extf_Name4 varchar(4000) NULL,
    extf_Name5 varchar(4000) NULL,
    extf_Name6 varchar(4000) NULL,
    extf_Name7 varchar(4000) NULL,
    extf_Name8 varchar(4000) NULL,
    extf_Name9 varchar(4000) NULL,
    extf_Name10 varchar(4000) NULL,
    extf_Name11 varchar(4000) NULL,
    extf_Name12 varchar(4000) NULL,
    extf_Name13 varchar(4000) NULL,
    extf_Name14 varchar(4000) NULL,
    extf_Name15 varchar(4000) NULL,
    extf_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_FieldCon (
    fiec_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fiec_Con1 varchar(4000) NULL,
    fiec_Con2 varchar(4000) NULL,
    fiec_Con3 varchar(4000) NULL,
    fiec_Con4 varchar(4000) NULL,
    fiec_Con5 varchar(4000) NULL,
    fiec_Con6 varchar(4000) NULL,
    fiec_Con7 varchar(4000) NULL,
    fiec_Con8 varchar(4000) NULL,
    fiec_Con9 varchar(4000) NULL,
    fiec_Con10 varchar(4000) NULL,
    fiec_Con11 varchar(4000) NULL,
    fiec_Con12 varchar(4000) NULL,
    fiec_Con13 varchar(4000) NULL,
    fiec_Con14 varchar(4000) NULL,
    fiec_Con15 varchar(4000) NULL,
    fiec_Extf_Id int NULL,
    fiec_Tags varchar(4000) NULL,
    CustomClassId int NULL,
    fiec_HtmlFile varchar(4000) NULL,
    fiec_KeyWords varchar(4000) NULL,
    fiec_Description varchar(4000) NULL,
    fiec_Ato varchar(4000) NULL,
    fiec_Uid int NULL,
    fiec_AudiTing int NULL,
    fiec_Views int NULL,
    fiec_IsAllowComment bit NULL,
    fiec_IsCreated bit NULL,
    fiec_Build bit NULL,
    fiec_UpDateTime datetime NULL,
    fiec_AddTime datetime NULL DEFAULT (getdate()),
    fiec_key_table varchar(4000) NULL,
    fiec_key_id int NULL DEFAULT (0),
    fiec_dirname varchar(4000) NULL
)

CREATE TABLE dorbefen_FieldCon_pv (
    fcp_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fcp_con_id int NULL,
    fcp_con_pv int NULL,
    fcp_uptime datetime NULL
)

CREATE TABLE dorbefen_FieldFrom (
    fief_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fief_Type1 int NULL,
    fief_Type2 int NULL,
    fief_Type3 int NULL,
    fief_Type4 int NULL,
    fief_Type5 int NULL,
    fief_Type6 int NULL,
    fief_Type7 int NULL,
    fief_Type8 int NULL,
    fief_Type9 int NULL,
    fief_Type10 int NULL,
    fief_Type11 int NULL,
    fief_Type12 int NULL,
    fief_Type13 int NULL,
    fief_Type14 int NULL,
    fief_Type15 int NULL,
    fief_Extf_Id int NULL,
    fief_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_FriLink (
    fri_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fri_Url varchar(4000) NULL,
    fri_SiteName varchar(4000) NULL,
    fri_Images varchar(4000) NULL,
    fri_UnLock varchar(4000) NULL,
    fri_Sort int NULL,
    fri_AddTime datetime NULL DEFAULT (getdate()),
    fri_Target varchar(4000) NULL,
    fri_TureName varchar(4000) NULL,
    fri_Email varchar(4000) NULL,
    fri_SiteCon varchar(4000) NULL
)

CREATE TABLE dorbefen_FromInit (
    froi_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    froi_Name varchar(4000) NULL,
    froi_Fro_Id int NULL,
    froi_Val varchar(4000) NULL,
    froi_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_FromType (
    fro_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fro_TypeName varchar(4000) NULL,
    fro_HtmlCode varchar(4000) NULL,
    fro_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Language (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FromTable varchar(4000) NULL,
    FieldName varchar(4000) NULL,
    FieldId int NULL,
    FieldValue varchar(max) NULL,
    LanguageType int NULL,
    AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Lore (
    lor_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    lor_Url varchar(4000) NULL,
    lor_Con varchar(4000) NULL,
    lor_TarGet varchar(4000) NULL,
    lor_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_MenuTree (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Guid varchar(4000) NULL,
    Name varchar(4000) NULL,
    NameCn varchar(4000) NULL,
    PGuid varchar(4000) NULL,
    Href varchar(4000) NULL,
    Target varchar(4000) NULL,
    Tax int NULL,
    MenuTreeId int NULL,
    Pic varchar(4000) NULL,
    OnClick varchar(4000) NULL,
    AddTime datetime NULL DEFAULT (getdate()),
    UpTime datetime NULL
)

CREATE TABLE dorbefen_Order (
    ord_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ord_Gid varchar(4000) NULL,
    ord_Uid int NULL,
    ord_Uname varchar(4000) NULL,
    ord_RcvName varchar(4000) NULL,
    ord_RcvPost varchar(4000) NULL,
    ord_RcvEmail varchar(4000) NULL,
    ord_RcvMobile varchar(4000) NULL,
    ord_Address varchar(4000) NULL,
    ord_State int NULL,
    ord_Amount decimal(18, 2) NULL,
    ord_Remark1 varchar(4000) NULL,
    ord_Remark2 varchar(4000) NULL,
    ord_InvHead varchar(4000) NULL,
    ord_InvCon varchar(4000) NULL,
    ord_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Order_Bill (
    ordb_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ordb_Key_Id varchar(4000) NULL,
    ordb_Key_Name varchar(4000) NULL,
    ordb_Pcs int NULL,
    ordb_Lrd_Gid varchar(4000) NULL,
    ordb_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_PermissionCategories (
    perc_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    perc_Name varchar(4000) NULL,
    perc_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Permissions (
    per_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    per_Name varchar(4000) NULL,
    per_Sign varchar(4000) NULL,
    per_Cid int NULL,
    per_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Photo (
    p_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    p_Title varchar(4000) NULL,
    p_Con varchar(max) NULL,
    p_Min varchar(4000) NULL,
    p_Max varchar(4000) NULL,
    p_pc_ID int NULL,
    p_Tax int NULL,
    p_KeyWords varchar(4000) NULL,
    p_Description varchar(4000) NULL,
    p_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_PhotoClass (
    pc_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    pc_Attribute varchar(4000) NULL,
    pc_Title varchar(4000) NULL,
    pc_AbTitle varchar(4000) NULL,
    pc_TitleColor varchar(4000) NULL,
    pc_From varchar(4000) NULL,
    pc_Author varchar(4000) NULL,
    pc_AbCon varchar(4000) NULL,
    pc_Con varchar(4000) NULL,
    pc_Pic varchar(4000) NULL,
    pc_Pas_TiWen varchar(4000) NULL,
    pc_Pas_HuiDa varchar(4000) NULL,
    pc_Uid int NULL,
    pc_Ato varchar(4000) NULL,
    pc_Tags varchar(4000) NULL,
    CustomClassId int NULL,
    pc_HtmlFile varchar(4000) NULL,
    pc_HrefUrl varchar(4000) NULL,
    pc_KeyWords varchar(4000) NULL,
    pc_Description varchar(4000) NULL,
    pc_AudiTing int NULL,
    pc_Views int NULL,
    pc_PageWay bit NULL,
    pc_IsAllowComment bit NULL,
    pc_IsCreated bit NULL,
    pc_Build bit NULL,
    pc_UpDateTime datetime NULL,
    pc_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Plug (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PlugGuid varchar(4000) NULL,
    PlugName varchar(4000) NULL,
    PlugNameEn varchar(4000) NULL,
    PlugIcon varchar(4000) NULL,
    Author varchar(4000) NULL,
    Con varchar(4000) NULL,
    IsEnable int NULL,
    DownloadAddress varchar(4000) NULL,
    HttpUrl varchar(4000) NULL,
    IsOfficial int NULL,
    IsCertification int NULL,
    SetUpDir varchar(4000) NULL,
    SetUpTime datetime NULL,
    InfoXmlFile varchar(4000) NULL,
    TableXmlFile varchar(4000) NULL,
    TableSqlFile varchar(4000) NULL,
    TableNameList varchar(4000) NULL,
    PlugZip varchar(4000) NULL,
    PlugZipBulidTime varchar(4000) NULL,
    AddTime datetime NULL DEFAULT (getdate()),
    UpTime datetime NULL,
    IsEdit int NULL,
    DefaultPage varchar(4000) NULL,
    ApiCon varchar(4000) NULL
)

CREATE TABLE dorbefen_PlugMenu (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name varchar(4000) NULL,
    Href varchar(4000) NULL,
    MenuId int NULL,
    Tax int NULL,
    PlugGuid varchar(4000) NULL,
    AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_RelConTher (
    rct_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    rct_KeyId int NULL,
    rct_ConTable varchar(4000) NULL,
    CustomClassId int NULL,
    rct_SpecialId int NULL,
    rct_SpecialClassId int NULL,
    rct_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Res (
    res_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    res_Url varchar(4000) NULL,
    res_FileName varchar(4000) NULL,
    res_Key_Table varchar(4000) NULL,
    res_Key_Id int NULL,
    res_AddTime datetime NULL DEFAULT (getdate()),
    res_Title varchar(4000) NULL,
    res_Con varchar(4000) NULL
)

CREATE TABLE dorbefen_RolePermissions (
    rp_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    rp_R_Id int NULL,
    rp_Per_Id int NULL,
    rp_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Roles (
    r_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    r_Name varchar(4000) NULL,
    r_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_RolesAdminInfo (
    ra_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ra_Adm_Id int NULL,
    ra_R_Id int NULL,
    ra_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Seo (
    seo_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    seo_key_table varchar(4000) NULL,
    seo_key_id int NULL,
    seo_keywords varchar(4000) NULL,
    seo_description varchar(4000) NULL
)

CREATE TABLE dorbefen_SetUpPack (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SetType int NULL,
    IsSetUp int NULL,
    DirPath varchar(4000) NULL,
    ErrorLog varchar(max) NULL,
    SetTime datetime NULL,
    AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_SinglePage (
    sp_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    sp_Title varchar(4000) NULL,
    sp_Con varchar(max) NULL,
    sp_Seo_Keywords varchar(4000) NULL,
    sp_Seo_Description varchar(4000) NULL,
    CustomClassId int NULL,
    sp_AddTime datetime NULL DEFAULT (getdate()),
    sp_CustomClassId int NULL
)

CREATE TABLE dorbefen_Soft (
    s_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    s_Attribute varchar(4000) NULL,
    s_Title varchar(4000) NULL,
    s_AbTitle varchar(4000) NULL,
    s_TitleColor varchar(4000) NULL,
    s_Tags varchar(4000) NULL,
    s_From varchar(4000) NULL,
    s_Author varchar(4000) NULL,
    s_Pic varchar(4000) NULL,
    s_AbCon varchar(4000) NULL,
    s_Con varchar(4000) NULL,
    s_Demo_Url varchar(4000) NULL,
    s_Size varchar(4000) NULL,
    s_DowndEgree int NULL,
    s_Lanage varchar(4000) NULL,
    s_Type varchar(4000) NULL,
    s_Linkman varchar(4000) NULL,
    s_Developer varchar(4000) NULL,
    s_ViewDemoPic varchar(4000) NULL,
    s_Os varchar(4000) NULL,
    s_KeyWords varchar(4000) NULL,
    s_Description varchar(4000) NULL,
    s_HtmlFile varchar(4000) NULL,
    s_HrefUrl varchar(4000) NULL,
    s_Down_Url varchar(4000) NULL,
    s_Ato varchar(4000) NULL,
    s_Uid int NULL,
    CustomClassId int NULL,
    s_AudiTing int NULL,
    s_Views int NULL,
    s_PageWay bit NULL,
    s_IsAllowComment bit NULL,
    s_IsCreated bit NULL,
    s_Build bit NULL,
    s_UpDateTime datetime NULL,
    s_AddTime datetime NULL DEFAULT (getdate()),
    s_Hot int NULL
)

CREATE TABLE dorbefen_Special (
    spe_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    spe_Attribute varchar(4000) NULL,
    spe_Title varchar(4000) NULL,
    spe_Reading varchar(4000) NULL,
    spe_Tags varchar(4000) NULL,
    spe_IntroPic varchar(4000) NULL,
    spe_Author varchar(4000) NULL,
    spe_KeyWords varchar(4000) NULL,
    spe_Description varchar(4000) NULL,
    spe_HtmlFile varchar(4000) NULL,
    spe_HrefUrl varchar(4000) NULL,
    spe_Ato varchar(4000) NULL,
    spe_Uid int NULL,
    CustomClassId int NULL,
    spe_AudiTing int NULL,
    spe_Views int NULL,
    spe_IsAllowComment bit NULL,
    spe_IsCreated bit NULL,
    spe_Build bit NULL,
    spe_UpDateTime datetime NULL,
    spe_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_SpecialClass (
    spec_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    spec_Name varchar(4000) NULL,
    spec_SpecialID int NULL,
    spec_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_System_Log (
    sys_Log_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    sys_Log_Type int NULL,
    sys_Log_Url varchar(4000) NULL,
    sys_Log_Cli_Name varchar(4000) NULL,
    sys_Log_Cli_Ip varchar(4000) NULL,
    sys_Log_Username varchar(4000) NULL,
    sys_Log_Logcon varchar(4000) NULL,
    sys_Log_Addtime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Tag (
    tag_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    tag_Name varchar(4000) NULL,
    tag_Count int NULL,
    tag_Uid int NULL,
    tag_Ato varchar(4000) NULL,
    tag_AddTime datetime NULL DEFAULT (getdate()),
    tag_View int NULL
)

CREATE TABLE dorbefen_TagRelExt (
    tagr_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    tagr_fiec_id int NULL
)

CREATE TABLE dorbefen_TemCol (
    temc_id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    temc_tem_id int NULL,
    temc_key_table varchar(4000) NULL,
    temc_key_id int NULL,
    temc_extf_id int NULL,
    temc_unlock bit NULL
)

CREATE TABLE dorbefen_Template (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    tem_ID AS (ID),
    Guid varchar(4000) NULL,
    Acon varchar(4000) NULL,
    Con varchar(4000) NULL,
    FilePath varchar(4000) NULL,
    DataTid int NULL,
    ConTable varchar(4000) NULL,
    TYPE int NULL,
    GroupGuid varchar(4000) NULL,
    AddTime datetime NULL DEFAULT (getdate()),
    UpTime datetime NULL,
    tem_Acon varchar(4000) NULL,
    tem_FilePath varchar(4000) NULL,
    tem_ConTable varchar(4000) NULL,
    tem_Type int NULL,
    tem_AddTime datetime NULL DEFAULT (getdate()),
    tem_fname varchar(4000) NULL,
    tem_extf_id int NULL
)

CREATE TABLE dorbefen_TemplateGroup (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Guid varchar(4000) NULL,
    Name varchar(4000) NULL,
    OfficialTemplate int NULL,
    Authen int NULL,
    Author varchar(4000) NULL,
    DownUrl varchar(4000) NULL,
    HttpUrl varchar(4000) NULL,
    ConPic varchar(4000) NULL,
    Pic varchar(4000) NULL,
    Con varchar(4000) NULL,
    IsUse int NULL,
    AddTime datetime NULL DEFAULT (getdate()),
    UpTime datetime NULL
)

CREATE TABLE dorbefen_TemplateLanguage (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TemId int NULL,
    ChineseValue varchar(4000) NULL,
    TraditionalChineseValue varchar(4000) NULL,
    EnglishValue varchar(4000) NULL,
    JapaneseValue varchar(4000) NULL,
    KoreanValue varchar(4000) NULL,
    OtherValue varchar(4000) NULL,
    Uid int NULL,
    UpTime datetime NULL,
    AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_UsersCenterConfig (
    ucc_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ucc_Template varchar(4000) NULL,
    ucc_Home_Permission int NULL,
    ucc_Views_Count int NULL,
    ucc_Home_Size int NULL,
    ucc_Tiwen varchar(4000) NULL,
    ucc_HuiDa varchar(4000) NULL,
    ucc_Uid int NULL,
    ucc_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_UsersFriend (
    uf_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    uf_Friend_Uid int NULL,
    uf_Uid int NULL,
    uf_State int NULL,
    uf_AddTime datetime NULL DEFAULT (getdate()),
    uf_Friend_Cid int NULL
)

CREATE TABLE dorbefen_UsersFriendClass (
    ufc_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ufc_Name varchar(4000) NULL,
    ufc_Uid int NULL,
    ufc_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_UsersGetActiv (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Guid varchar(4000) NULL,
    UserName varchar(4000) NULL,
    Email varchar(4000) NULL,
    Sate int NULL,
    TypeN int NULL,
    AddTime datetime NULL DEFAULT (getdate()),
    UpTime datetime NULL
)

CREATE TABLE dorbefen_UsersGetPassword (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Guid varchar(4000) NULL,
    UserName varchar(4000) NULL,
    Email varchar(4000) NULL,
    Sate int NULL,
    AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_UsersInfo (
    ui_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ui_Name varchar(4000) NULL,
    ui_Password varchar(4000) NULL,
    ui_NickName varchar(4000) NULL,
    ui_Avatar varchar(4000) NULL,
    ui_Span varchar(4000) NULL,
    ui_TrueName varchar(4000) NULL,
    ui_Sex int NULL,
    ui_BirthDate varchar(4000) NULL,
    ui_Idcard varchar(4000) NULL,
    ui_Email varchar(4000) NULL,
    ui_QQ varchar(4000) NULL,
    ui_Phone varchar(4000) NULL,
    ui_MPhone varchar(4000) NULL,
    ui_Zone varchar(4000) NULL,
    ui_Address varchar(4000) NULL,
    ui_Occupation varchar(4000) NULL,
    ui_Post int NULL,
    ui_HomePage varchar(4000) NULL,
    ui_Cip varchar(4000) NULL,
    ui_Gold decimal(18, 2) NULL,
    ui_Exp int NULL,
    ui_Integral int NULL,
    ui_TiWen varchar(4000) NULL,
    ui_HuiDa varchar(4000) NULL,
    ui_Remark1 varchar(4000) NULL,
    ui_Remark2 varchar(4000) NULL,
    ui_AddTime datetime NULL DEFAULT (getdate()),
    ui_State int NULL DEFAULT (0),
    ui_UpTime datetime NULL
)

CREATE TABLE dorbefen_UsersLog (
    ul_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ul_Uid int NULL,
    ul_Con varchar(4000) NULL,
    ul_Url varchar(4000) NULL,
    ul_Type varchar(4000) NULL,
    ul_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_UsersMessage (
    ms_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ms_Con varchar(4000) NULL,
    ms_Send_Uid int NULL,
    ms_Post_Uid int NULL,
    ms_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_UsersMessaggio (
    m_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    m_Title varchar(4000) NULL,
    m_Con varchar(4000) NULL,
    m_Send_Uid int NULL,
    m_Post_Uid int NULL,
    m_State int NULL,
    m_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_UsersMessaggioPrivacy (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ByUserId int NULL,
    PrivacyType int NULL,
    AddTime datetime NULL DEFAULT (getdate()),
    UpTime datetime NULL
)

CREATE TABLE dorbefen_UsersMessaggioShield (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ByUserId int NULL,
    OtherUid int NULL,
    AddTime datetime NULL DEFAULT (getdate()),
    UpTime datetime NULL
)

CREATE TABLE dorbefen_UsersSign (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SignDate datetime NULL,
    ByUserId int NULL,
    Remarks varchar(4000) NULL,
    UpTime datetime NULL,
    AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_UsersVoting (
    uv_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    uv_Item_Name varchar(4000) NULL,
    uv_Con varchar(4000) NULL,
    uv_Uid int NULL,
    uv_StartTime datetime NULL,
    uv_EndTime datetime NULL,
    uv_State int NULL,
    uv_IsComment int NULL,
    uv_AddTime datetime NULL DEFAULT (getdate()),
    uv_IsAllowComment int NULL
)

CREATE TABLE dorbefen_UsersVotingItem (
    uvi_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    uvi_Item varchar(4000) NULL,
    uvi_Choose int NULL,
    uvi_Uv_Id int NULL,
    uvi_AddTime datetime NULL DEFAULT (getdate())
)

CREATE TABLE dorbefen_Video (
    v_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    v_Attribute varchar(4000) NULL,
    v_Title varchar(4000) NULL,
    v_AbTitle varchar(4000) NULL,
    v_TitleColor varchar(4000) NULL,
    v_Tags varchar(4000) NULL,
    v_From varchar(4000) NULL,
    v_Author varchar(4000) NULL,
    v_Pic varchar(4000) NULL,
    v_AbCon varchar(4000) NULL,
    v_Con varchar(4000) NULL,
    v_KeyWords varchar(4000) NULL,
    v_Description varchar(4000) NULL,
    v_HtmlFile varchar(4000) NULL,
    v_HrefUrl varchar(4000) NULL,
    v_PlayFile varchar(4000) NULL,
    v_PlayTools int NULL,
    v_Ato varchar(4000) NULL,
    v_Uid int NULL,
    CustomClassId int NULL,
    v_AudiTing int NULL,
    v_Views int NULL,
    v_PageWay bit NULL,
    v_IsAllowComment bit NULL,
    v_IsCreated bit NULL,
    v_Build bit NULL,
    v_UpDateTime datetime NULL,
    v_AddTime datetime NULL DEFAULT (getdate())
)
GO

-- Views
CREATE VIEW vColumnList AS
SELECT C.*, (SELECT TOP 1 T.FilePath FROM dorbefen_Template T WHERE T.Guid = C.cc_TemplateGuid) AS FilePath
FROM dorbefen_CustomClass C
GO

CREATE VIEW vRolePermissions AS
SELECT RP.rp_ID, RP.rp_R_Id, RP.rp_Per_Id, RP.rp_AddTime, P.per_ID, P.per_Name, P.per_Sign, P.per_Cid, P.per_AddTime
FROM dorbefen_RolePermissions RP INNER JOIN dorbefen_Permissions P ON P.per_ID = RP.rp_Per_Id
GO

CREATE VIEW dorbefen_ViewRolePermissions AS
SELECT RP.rp_ID, RP.rp_R_Id, RP.rp_Per_Id, RP.rp_AddTime, P.per_ID, P.per_Name, P.per_Sign, P.per_Cid, P.per_AddTime
FROM dorbefen_RolePermissions RP INNER JOIN dorbefen_Permissions P ON P.per_ID = RP.rp_Per_Id
GO

CREATE VIEW dorbefen_ViewContentList AS
SELECT C.*, I.ItemName, V.ValueDate
FROM dorbefen_Content C
INNER JOIN dorbefen_ContentValue V ON V.ContentId = C.ContentId
INNER JOIN dorbefen_ContentItem I ON I.ItemId = V.ItemId
GO

CREATE VIEW dorbefen_ViewArticleList AS
SELECT A.*, C.*
FROM dorbefen_Article A INNER JOIN dorbefen_CustomClass C ON C.cc_ID = A.CustomClassId
GO

CREATE VIEW dorbefen_ViewsArticleLang AS
SELECT B.*, L.FromTable, L.FieldName, L.FieldId, L.FieldValue, L.LanguageType
FROM dorbefen_Article B LEFT JOIN dorbefen_Language L ON L.FromTable = 'dorbefen_Article' AND L.FieldId = B.art_ID
GO

CREATE VIEW dorbefen_ViewCustomClassLang AS
SELECT B.*, L.FromTable, L.FieldName, L.FieldId, L.FieldValue, L.LanguageType
FROM dorbefen_CustomClass B LEFT JOIN dorbefen_Language L ON L.FromTable = 'dorbefen_CustomClass' AND L.FieldId = B.cc_ID
GO

CREATE VIEW dorbefen_ViewPhotoClassLang AS
SELECT B.*, L.FromTable, L.FieldName, L.FieldId, L.FieldValue, L.LanguageType
FROM dorbefen_PhotoClass B LEFT JOIN dorbefen_Language L ON L.FromTable = 'dorbefen_PhotoClass' AND L.FieldId = B.pc_ID
GO

CREATE VIEW dorbefen_ViewVideoLang AS
SELECT B.*, L.FromTable, L.FieldName, L.FieldId, L.FieldValue, L.LanguageType
FROM dorbefen_Video B LEFT JOIN dorbefen_Language L ON L.FromTable = 'dorbefen_Video' AND L.FieldId = B.v_ID
GO

CREATE VIEW dorbefen_ViewSoftLang AS
SELECT B.*, L.FromTable, L.FieldName, L.FieldId, L.FieldValue, L.LanguageType
FROM dorbefen_Soft B LEFT JOIN dorbefen_Language L ON L.FromTable = 'dorbefen_Soft' AND L.FieldId = B.s_ID
GO

CREATE VIEW dorbefen_ViewSingPageLang AS
SELECT B.*, L.FromTable, L.FieldName, L.FieldId, L.FieldValue, L.LanguageType
FROM dorbefen_SinglePage B LEFT JOIN dorbefen_Language L ON L.FromTable = 'dorbefen_SinglePage' AND L.FieldId = B.sp_ID
GO

CREATE VIEW dorbefen_ViewPhotoLang AS
SELECT B.*, L.FromTable, L.FieldName, L.FieldId, L.FieldValue, L.LanguageType
FROM dorbefen_Photo B LEFT JOIN dorbefen_Language L ON L.FromTable = 'dorbefen_Photo' AND L.FieldId = B.p_ID
GO

CREATE VIEW dorbefen_ViewArticleListLang AS
SELECT B.*, L.FromTable, L.FieldName, L.FieldId, L.FieldValue, L.LanguageType
FROM dorbefen_ViewArticleList B LEFT JOIN dorbefen_Language L ON L.FromTable = 'dorbefen_Article' AND L.FieldId = B.art_ID
GO

-- GetTop(@cid): the top-level ancestor of a column
CREATE FUNCTION GetTop(@cid int)
RETURNS TABLE
AS
RETURN
WITH Up (cc_ID, cc_P_id) AS (
    SELECT cc_ID, cc_P_id FROM dorbefen_CustomClass WHERE cc_ID = @cid
    UNION ALL
    SELECT C.cc_ID, C.cc_P_id FROM dorbefen_CustomClass C INNER JOIN Up ON C.cc_ID = Up.cc_P_id
)
SELECT cc_ID FROM Up WHERE ISNULL(cc_P_id, 0) = 0
GO

-- Paging procedures: UP_GetRecordByPage pages a table or view, UP_Global_GetPageWithCount pages any SELECT
CREATE PROCEDURE UP_GetRecordByPage
    @tblName varchar(255),
    @fldName varchar(255) = '',
    @PageSize int = 10,
    @PageIndex int = 1,
    @TotalPages int = 0 OUTPUT,
    @strWhere varchar(1000) = '',
    @DataCount int = 0 OUTPUT
AS
SET NOCOUNT ON
DECLARE @where nvarchar(1100), @order nvarchar(300), @sql nvarchar(4000)
SET @where = N''
IF ISNULL(@strWhere, '') <> ''
    SET @where = N' WHERE ' + @strWhere
SET @order = N'(SELECT NULL)'
IF ISNULL(@fldName, '') <> ''
    SET @order = @fldName
SET @sql = N'SELECT @n = COUNT(*) FROM ' + @tblName + @where
EXEC sp_executesql @sql, N'@n int OUTPUT', @n = @DataCount OUTPUT
SET @TotalPages = CEILING(@DataCount * 1.0 / @PageSize)
SET @sql = N'SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY ' + @order + N') AS RowNumber FROM ' + @tblName + @where
    + N') T WHERE RowNumber BETWEEN ' + CAST((@PageIndex - 1) * @PageSize + 1 AS nvarchar(20))
    + N' AND ' + CAST(@PageIndex * @PageSize AS nvarchar(20)) + N' ORDER BY RowNumber'
EXEC sp_executesql @sql
GO

CREATE PROCEDURE UP_Global_GetPageWithCount
    @sql nvarchar(4000),
    @pageindex int = 1,
    @pagesize int = 10,
    @pagecount int = 0 OUTPUT
AS
SET NOCOUNT ON
DECLARE @cursor int, @start int
EXEC sp_cursoropen @cursor OUTPUT, @sql, 1, 1, @pagecount OUTPUT
SET @start = (@pageindex - 1) * @pagesize + 1
EXEC sp_cursorfetch @cursor, 16, @start, @pagesize
EXEC sp_cursorclose @cursor
GO
