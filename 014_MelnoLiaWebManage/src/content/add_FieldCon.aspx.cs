/*
 * Builds the input rows for an extended-field set chosen by the eid query value. FCHTML joins the
 * field definitions with their input types and emits one table row into FC_HTML for each named
 * slot among the fifteen, counting them in Icount. It then reads the build mode into BuildPattern.
 * GetTem separately looks up the first template tied to an extended-field id.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using System.Text;
using MelnoLia.Utility;
using MelnoLia.BLL;

namespace MelnoLia.Web.Manage.content
{
    public partial class add_FieldCon : MelnoLia.Web.UI.ManagePagebasic
    {
        private MelnoLia.BLL.dorbefen_ExtField bll_EF = new MelnoLia.BLL.dorbefen_ExtField();
        private MelnoLia.BLL.dorbefen_FieldFrom bll_FieldFrom = new MelnoLia.BLL.dorbefen_FieldFrom();

        //form_init
        private MelnoLia.BLL.dorbefen_FromInit bll_FI = new MelnoLia.BLL.dorbefen_FromInit();
        private MelnoLia.Model.dorbefen_FromInit mdl_FromInit = new MelnoLia.Model.dorbefen_FromInit();

        //模板逻辑
        private MelnoLia.BLL.dorbefen_Template bll_Tem = new MelnoLia.BLL.dorbefen_Template();

        public string key_table = "";
        public int key_id = 1;//栏目ID
        public string FC_HTML;
        /// <summary>
        /// The extended-field id taken from eid, used as the join filter.
        /// </summary>
        public int temc_extf_id = 0;
        /// <summary>
        /// Number of slots with a non-empty name emitted into FC_HTML.
        /// </summary>
        public int Icount = 0;

        public string E_tem_id;
        public string E_tem_name;

        public string BuildPattern; //生成模式
        protected void Page_Load(object sender, EventArgs e)
        {
            string[] u_action = { "action" };
            string[] L_params_ne = { "sel_LanMu", "hi_sub_txt", "hi_class_txt" };
            string[] u_params_kt = { "kt", "ki" };
            string[] pram_eid = { "eid" };
            if(xytools.url_exist(pram_eid))
            {
                //初始化
                temc_extf_id = int.Parse(xytools.url_get("eid"));
                // int.Parse throws on a non-numeric eid.
                FCHTML();
            }
        }

        protected void FCHTML()
        {
            //生成扩展字段HTML
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT dorbefen_FieldFrom.*, dorbefen_ExtField.* FROM");
            sql.Append(" dorbefen_ExtField INNER JOIN dorbefen_FieldFrom ON dorbefen_ExtField.extf_id=dorbefen_FieldFrom.fief_extf_id");
            // temc_extf_id is an int, so only a number is concatenated into the query.
            sql.Append(" WHERE (dorbefen_ExtField.extf_id =" + temc_extf_id + ")");
            DataSet ds = DbHelperSQL.Query(sql.ToString());
            StringBuilder sb_for = new StringBuilder();

            // Slots are numbered 1 to 15 and read from the first row only, through columns such as
            // extf_name3 and fief_type3.
            for (int i = 1; i <= 15; i++)
            {
                // Empty-named slots are skipped, so Icount can be below 15; e.g. names set only in
                // slots 1, 2 and 5 yield three rows and Icount 3.
                if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["extf_name" + i].ToString() != "")
                {
                    sb_for.Append("<tr><td><div align='right'>" + ds.Tables[0].Rows[0]["extf_name" + i] + "</div></td>");
                    // Each row calls the client-side Generator with the slot's type and number,
                    // and leaves a div Ele_i and a hidden input Hcon_i for that slot.
                    sb_for.Append("<td><script>Generator('" + ds.Tables[0].Rows[0]["fief_type" + i] + "','" + i + "');</script><div id='Ele_" + i + "' name='Ele_" + i + "'></div><input type='hidden' name='Hcon_" + i + "' id='Hcon_" + i + "'></td></tr>");
                    Icount++;
                }
                // With no joined rows nothing is emitted, and the alert points at incomplete
                // column configuration.
                if (!(ds.Tables[0].Rows.Count>0))
                {
                    xytools.web_alert("栏目信息配置不完整,请确认是否设置[ 所使用模板, 类型内容]");
                }
                
            }
            this.FC_HTML = sb_for.ToString();

            //获得生成模式
            this.BuildPattern = new MelnoLia.CMS.Build.BuildInfo().GetBuildPattern();
        }

        protected void GetTem(int extid)
        {
            // Takes the first template whose tem_extf_id matches; without one E_tem_id stays unset
            // and E_tem_name holds a prompt to pick one by hand.
            DataSet ds_Tem = bll_Tem.GetList("tem_extf_id=" + extid);
            if (ds_Tem.Tables.Count>0 && ds_Tem.Tables[0].Rows.Count>0)
            {
                this.E_tem_id = ds_Tem.Tables[0].Rows[0]["tem_id"].ToString();
                this.E_tem_name = ds_Tem.Tables[0].Rows[0]["tem_acon"].ToString();
            }
            else
            {
                this.E_tem_name = "暂无默认内容,请手动选择";
            }
        }
    }
}
