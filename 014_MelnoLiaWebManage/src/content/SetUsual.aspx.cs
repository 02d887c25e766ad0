/*
 * Manages the field definitions of one data template: dorbefen_DataTemplate rows whose
 * TemplateProjectId is nonzero and whose TemplateId comes from hidDTID, which keeps the id across
 * postbacks. Each grid handler changes rows through the BLL and then calls Gvw_TwotypeBind, which
 * requeries the rows, rebinds the grid and clears the add form. A field's Sort value serves as its
 * 1-based position and also names a UsualN column that Basic.UpTemplate.UpByWhere updates for the
 * template. Deleting and reordering first change the Sort values, then shift or swap those columns
 * the same way, so column values move with their fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace MelnoLia.Web.Manage.Content
{
    public class SetUsual : MelnoLia.Web.UI.ManageBasicPage
    {
        protected HtmlForm f2;
        protected HiddenField hidDTID;
        protected TextBox Txt_Name;
        protected DropDownList Ddl_Control;
        protected TextBox Txt_Content;
        protected Button Btn_Add;
        protected GridView Gvw_Twotype;
        /// <summary>
        /// Set only on the first GET. On postbacks it keeps its initial 0, so the handlers read the
        /// template id from hidDTID instead.
        /// </summary>
        public int dtid = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The hidden field is tried first. If that converts to 0, the dtid query parameter
                // is used.
                dtid = Utility.SafeConvert.ToInt(hidDTID.Value);
                if (dtid==0)
                {
                    dtid = Utility.SafeConvert.ToInt(Utility.xytools.url_get("dtid"));             
                }
                // Writing the id back into the hidden field is what carries it to later postbacks,
                // because dtid itself is not persisted.
                hidDTID.Value = dtid.ToString();
                Gvw_TwotypeBind();
            }
        }
        /// <summary>
        /// 绑定GridView
        /// </summary>
        private void Gvw_TwotypeBind()
        {
            string strwhere = string.Empty;
            Basic.BLL.dorbefen_DataTemplate bll = new Basic.BLL.dorbefen_DataTemplate();
            // The template id is converted to int before concatenation, so only a number enters
            // the filter. Rows with TemplateProjectId 0 are excluded, matching the filters used by
            // delete and add.
            strwhere = " TemplateProjectId<>0 and TemplateId=" + Utility.SafeConvert.ToInt(hidDTID.Value) + " ";

            // Any exception from the query or the binding is swallowed. The button hiding and form
            // clearing below still run on whatever rows the grid then holds.
            try
            {
                DataSet ds = bll.GetList(strwhere);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    Gvw_Twotype.DataSource = ds;
                    // RowDataBound reads Control and RowCommand reads Sort, both by row index
                    // through DataKeys.
                    Gvw_Twotype.DataKeyNames = new string[] { "Control", "Sort"};
                    Gvw_Twotype.DataBind();
                }
                else
                {
                    // With no matching rows, the keys are still set and DataBind runs without a
                    // source being assigned here, so on a request where no source was set the grid
                    // ends up empty.
                    Gvw_Twotype.DataKeyNames = new string[] { "Control", "Sort" };
                    Gvw_Twotype.DataBind();
                }
            }
            catch
            {
            }
            // Rows are counted after binding. The first row loses its cell-4 button and the last
            // row loses its cell-5 button, so with a single row both of its buttons are hidden.
            if (Gvw_Twotype.Rows.Count > 0)
            {
                ((Button)this.Gvw_Twotype.Rows[0].Cells[4].Controls[0]).Visible = false;
                ((Button)this.Gvw_Twotype.Rows[this.Gvw_Twotype.Rows.Count - 1].Cells[5].Controls[0]).Visible = false;
            }
            // Clearing runs after every rebind, including after edits, deletes and moves, not only
            // after an add.
            Txt_Name.Text = "";
            Txt_Content.Text = "";     
        }

        /// <summary>
        /// Runs for each row during DataBind. The row index stored as CommandArgument is what
        /// RowCommand uses to find this row and its neighbour.
        /// </summary>
        protected void Gvw_Twotype_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Ddl_Type is expected to list "txt" first. Any other control value selects its own
                // item (ddl or button).
                if (Gvw_Twotype.DataKeys[e.Row.RowIndex]["Control"].ToString() == "txt")
                {
                    ((DropDownList)(e.Row.Cells[2].FindControl("Ddl_Type"))).SelectedIndex = 0;
                }
                else
                {
                    ((DropDownList)(e.Row.Cells[2].FindControl("Ddl_Type"))).SelectedValue = Gvw_Twotype.DataKeys[e.Row.RowIndex]["Control"].ToString();
                }
                ((Button)e.Row.Cells[4].Controls[0]).CommandArgument = e.Row.RowIndex.ToString();
                ((Button)e.Row.Cells[5].Controls[0]).CommandArgument = e.Row.RowIndex.ToString();
            }
        }
        /// <summary>
        /// The grid is bound manually, so the new EditIndex shows only after Gvw_TwotypeBind
        /// rebinds.
        /// </summary>
        protected void Gvw_Twotype_RowEditing(object sender, GridViewEditEventArgs e)
        {
            Gvw_Twotype.EditIndex = e.NewEditIndex;
            Gvw_TwotypeBind();
        }
        protected void Gvw_Twotype_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            string strwhere = string.Empty;
            Basic.BLL.dorbefen_DataTemplate bll = new Basic.BLL.dorbefen_DataTemplate();
            Data.Model.dorbefen_DataTemplate model = new Data.Model.dorbefen_DataTemplate();
            // Cells are read by position: 0 holds the record Id as text, 1 and 3 hold the edit
            // textboxes, and 2 holds the Ddl_Type list.
            string Id = Gvw_Twotype.Rows[e.RowIndex].Cells[0].Text;

            string txtName = ((TextBox)(Gvw_Twotype.Rows[e.RowIndex].Cells[1].Controls[0])).Text;
            string txtControl = ((DropDownList)Gvw_Twotype.Rows[e.RowIndex].Cells[2].FindControl("Ddl_Type")).SelectedValue;
            string txtContent = ((TextBox)(Gvw_Twotype.Rows[e.RowIndex].Cells[3].Controls[0])).Text;
            
            // Each failed check writes an alert script and returns before EditIndex is reset, so
            // the row stays in edit mode with the user's input.
            if (txtName == "")
            {
                Response.Write("<script>alert('名称不能为空！')</script>");
                return;
            }
            // Content may be empty only for the other control types, such as txt.
            if (txtControl == "ddl" && txtContent == "")
            {
                Response.Write("<script>alert('类型为DropDownList时,内容不能为空！')</script>");
                return;
            }
            if (txtControl == "button" && txtContent == "")
            {
                Response.Write("<script>alert('类型为RadioButtonList时,内容不能为空！')</script>");
                return;
            }
            // Only name, control and content are overwritten on the loaded record. Sort and the
            // template ids keep their stored values.
            model = bll.GetModel(Utility.SafeConvert.ToInt(Id));
            model.TemplateName = txtName;
            model.Control = txtControl;
            model.Content = txtContent;
            bll.Update(model);

            // Resetting to -1 leaves edit mode, and the rebind shows the saved values.
            Gvw_Twotype.EditIndex = -1;
            Gvw_TwotypeBind();
        }
        /// <summary>
        /// Removes one field, lowers the Sort of the fields after it and shifts the template's
        /// UsualN columns left over the gap. It relies on the deleted row's grid position,
        /// RowIndex+1, matching its Sort value.
        /// </summary>
        protected void Gvw_Twotype_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            string strwhere = string.Empty;
            string strUpdate = string.Empty;
            Basic.BLL.dorbefen_DataTemplate bll = new Basic.BLL.dorbefen_DataTemplate();
            Data.Model.dorbefen_DataTemplate model = new Data.Model.dorbefen_DataTemplate();

            string Id = Gvw_Twotype.Rows[e.RowIndex].Cells[0].Text;
            // The record is deleted before the requery, so the loop below sees only the remaining
            // fields.
            bll.Delete(Utility.SafeConvert.ToInt(Gvw_Twotype.Rows[e.RowIndex].Cells[0].Text));

            string up = "";

            strwhere = "TemplateProjectId<>0 and TemplateId=" + Utility.SafeConvert.ToInt(hidDTID.Value) + " ";
            DataSet ds = bll.GetList(strwhere);

            // When no field remains, no renumbering or column shift takes place and the grid is
            // just rebound.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // Each remaining field whose Sort is above the deleted row's 1-based position is
                // lowered by one, as its values move one column left below.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if ((e.RowIndex + 1) < Utility.SafeConvert.ToInt(row["Sort"]))
                    {
                        model = bll.GetModel(Utility.SafeConvert.ToInt(row["Id"]));
                        model.Sort = model.Sort - 1;
                        bll.Update(model);
                    }
                }
                // The row index picks the SET list. For example, deleting the third row (index 2)
                // gives Usual3=Usual4 through Usual14=Usual15 and then Usual15=''. This matches
                // the Sort values 4..n that became 3..n-1 above.
                switch (e.RowIndex)
                {
                    case 0:
                        {
                            up = "Usual1=Usual2,Usual2=Usual3,Usual3=Usual4,Usual4=Usual5,Usual5=Usual6,Usual6=Usual7,Usual7=Usual8,Usual8=Usual9,Usual9=Usual10,Usual10=Usual11,Usual11=Usual12,Usual12=Usual13,Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 1:
                        {
                            up = "Usual2=Usual3,Usual3=Usual4,Usual4=Usual5,Usual5=Usual6,Usual6=Usual7,Usual7=Usual8,Usual8=Usual9,Usual9=Usual10,Usual10=Usual11,Usual11=Usual12,Usual12=Usual13,Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 2:
                        {
                            up = "Usual3=Usual4,Usual4=Usual5,Usual5=Usual6,Usual6=Usual7,Usual7=Usual8,Usual8=Usual9,Usual9=Usual10,Usual10=Usual11,Usual11=Usual12,Usual12=Usual13,Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 3:
                        {
                            up = "Usual4=Usual5,Usual5=Usual6,Usual6=Usual7,Usual7=Usual8,Usual8=Usual9,Usual9=Usual10,Usual10=Usual11,Usual11=Usual12,Usual12=Usual13,Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 4:
                        {
                            up = "Usual5=Usual6,Usual6=Usual7,Usual7=Usual8,Usual8=Usual9,Usual9=Usual10,Usual10=Usual11,Usual11=Usual12,Usual12=Usual13,Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 5:
                        {
                            up = "Usual6=Usual7,Usual7=Usual8,Usual8=Usual9,Usual9=Usual10,Usual10=Usual11,Usual11=Usual12,Usual12=Usual13,Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 6:
                        {
                            up = "Usual7=Usual8,Usual8=Usual9,Usual9=Usual10,Usual10=Usual11,Usual11=Usual12,Usual12=Usual13,Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 7:
                        {
                            up = "Usual8=Usual9,Usual9=Usual10,Usual10=Usual11,Usual11=Usual12,Usual12=Usual13,Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 8:
                        {
                            up = "Usual9=Usual10,Usual10=Usual11,Usual11=Usual12,Usual12=Usual13,Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 9:
                        {
                            up = "Usual10=Usual11,Usual11=Usual12,Usual12=Usual13,Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 10:
                        {
                            up = "Usual11=Usual12,Usual12=Usual13,Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 11:
                        {
                            up = "Usual12=Usual13,Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 12:
                        {
                            up = "Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 13:
                        {
                            up = "Usual13=Usual14,Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 14:
                        {
                            up = "Usual14=Usual15,Usual15=''";
                            break;
                        }
                    case 15:
                        {
                            up = "Usual15=''";
                            break;
                        }
                }
                // The column shift runs after the Sort renumbering, against the rows selected by
                // TempleteId with the same int-converted template id.
                strwhere = "TempleteId=" + Utility.SafeConvert.ToInt(hidDTID.Value);
                strUpdate = " " + up + " ";
                Basic.UpTemplate.UpByWhere(strwhere, strUpdate);
                Gvw_TwotypeBind();
                return;
            }
            Gvw_TwotypeBind();
        }
        /// <summary>
        /// Cancel only leaves edit mode; nothing is saved.
        /// </summary>
        protected void Gvw_Twotype_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            Gvw_Twotype.EditIndex = -1;
            Gvw_TwotypeBind();
        }
        /// <summary>
        /// Only the up and down commands act here, and any other command leaves _value at 0 and
        /// does nothing. Up pairs the row with the one at index-1, and down pairs it with the one
        /// at index+1.
        /// </summary>
        protected void Gvw_Twotype_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string strwhere = string.Empty;
            Basic.BLL.dorbefen_DataTemplate bll = new Basic.BLL.dorbefen_DataTemplate();
            Data.Model.dorbefen_DataTemplate model = new Data.Model.dorbefen_DataTemplate();
            Data.Model.dorbefen_DataTemplate model1 = new Data.Model.dorbefen_DataTemplate();

            int _value = 0;
            if (e.CommandName == "up")
                _value = -1;
            if (e.CommandName == "down")
                _value = 1;

            if (_value != 0)
            {
                // CommandArgument is the row index written in RowDataBound. The neighbour's Sort
                // key and Id are read at that index plus _value.
                string sortvalue = Gvw_Twotype.DataKeys[Convert.ToInt16(e.CommandArgument)]["Sort"].ToString();
                //当前行sort值
                string sortvalue1 = Gvw_Twotype.DataKeys[Convert.ToInt16(e.CommandArgument) + _value]["Sort"].ToString();
                //上下一行sort值
                string idvalue = Gvw_Twotype.Rows[Convert.ToInt16(e.CommandArgument)].Cells[0].Text;
                //当前行ID
                string idvalue1 = Gvw_Twotype.Rows[Convert.ToInt16(e.CommandArgument) + _value].Cells[0].Text;
                //上下一行ID

                model = bll.GetModel(Utility.SafeConvert.ToInt(idvalue));
                // The two rows exchange Sort values. Example: moving the row at index 2 (Sort 3)
                // up pairs it with index 1 (Sort 2), so it gets Sort 2 and the neighbour gets Sort
                // 3.
                model.Sort = Utility.SafeConvert.ToInt(sortvalue1);
                model.UpTime = DateTime.Now;
                bll.Update(model);

                model1 = bll.GetModel(Utility.SafeConvert.ToInt(idvalue1));
                model1.Sort = Utility.SafeConvert.ToInt(sortvalue);
                model1.UpTime = DateTime.Now;
                bll.Update(model1);

                // For that example the SET list is Usual3=Usual2,Usual2=Usual3. In a SQL UPDATE
                // each right-hand side reads the value from before the statement, so the two
                // columns swap in one step.
                string up = string.Format(" Usual{0}=Usual{1},Usual{1}=Usual{0} ", sortvalue, sortvalue1);
                strwhere = "TempleteId=" + Utility.SafeConvert.ToInt(hidDTID.Value);
                Basic.UpTemplate.UpByWhere(strwhere, up);
                Gvw_TwotypeBind();
            }
            
        }
        #region 2011-8-22 修改

        /// <summary>
        /// Adds one field to the template from the add form, after checking the grid's row count
        /// and the input.
        /// </summary>
        protected void Btn_Add_Click(object sender, EventArgs e)
        {
            string strwhere = string.Empty;
            Basic.BLL.dorbefen_DataTemplate bll = new Basic.BLL.dorbefen_DataTemplate();
            Data.Model.dorbefen_DataTemplate model = new Data.Model.dorbefen_DataTemplate();
            // The limit counts the rows in the grid as last bound, so adding stops once the grid
            // shows 10 fields.
            if (Gvw_Twotype.Rows.Count >= 10)
            {
                Response.Write("<script>alert('最多只能添加5条项目！')</script>");
                return;
            }
            if (Txt_Name.Text == "")
            {
                Response.Write("<script>alert('名称不能为空！')</script>");
                return;
            }
            // When adding, only ddl requires content; the edit path also requires it for button.
            if (Txt_Content.Text == "" && Ddl_Control.SelectedValue == "ddl")
            {
                Response.Write("<script>alert('类型为DropDownList时,内容不能为空！')</script>");
                return;
            }
            strwhere = "TemplateProjectId<>0 and TemplateId=" + Utility.SafeConvert.ToInt(hidDTID.Value);
            // The first result row supplies the new field's TemplateProjectId (twoid) and Sort.
            // The query behind SelByWhere decides those values.
            DataSet ds = Basic.SellTemplate.SelByWhere(strwhere);

            string twoid = ds.Tables[0].Rows[0]["twoid"].ToString();
            string sort = ds.Tables[0].Rows[0]["sort"].ToString();

            // A database null reads back as an empty string through ToString. When both come back
            // empty, the new field starts at project id 1 and Sort 1.
            if (twoid == "" && sort == "")
            {
                twoid = "1";
                sort = "1";
            }

            model.TemplateId = Utility.SafeConvert.ToInt(hidDTID.Value);
            model.TemplateProjectId = Utility.SafeConvert.ToInt(twoid);
            model.Sort = Utility.SafeConvert.ToInt(sort);
            model.TemplateName = Txt_Name.Text;
            model.Control = Ddl_Control.SelectedValue;
            model.Content = Txt_Content.Text;
            // The rebind after Add also clears both textboxes.
            bll.Add(model);
            Gvw_TwotypeBind();
        }
        #endregion

        /// <summary>
        /// Rebinds when a postback carries a changed hidden template id.
        /// </summary>
        protected void hidDTID_ValueChanged(object sender, EventArgs e)
        {
            Gvw_TwotypeBind();
        }

    }
}
