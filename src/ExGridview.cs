using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
namespace ControlesWeb
{
    [ToolboxData("<{0}:ExGridView runat=\"server\"> </{0}:ExGridView>")]
    public class ExGridView : Anthem.GridView
    {
        private Unit _GridHeight;
        public Unit GridHeight { get { return _GridHeight; } set { _GridHeight = value; } }


        private string CalculateWidth()
        {
            string w = "auto";
            if (!this.Width.IsEmpty)
            {
                // The outer width is 10 more than the grid width, so 500px gives 510px and 80%
                // gives 90%; any unit other than percentage is written as px.
                w = String.Format("{0}{1}", Width.Value + 10, Width.Type == UnitType.Percentage ? "%" : "px");
            }
            return w;
        }

        private string CalculateHeight()
        {
            // Falls back to a 200px body height when GridHeight is unset.
            string h = "200px";
            if (!GridHeight.IsEmpty)
            {
                h = String.Format("{0}{1}", GridHeight.Value, GridHeight.Type == UnitType.Percentage ? "%" : "px");
            }
            return h;
        }

        /// <summary>
        /// in rendering freeze header and paging on bottom 
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<table  border='0' cellspacing='" + this.CellSpacing + "' cellpadding='"
                      + this.CellPadding + "' style='width:" + CalculateWidth() + "'>");
            //post header outside grid
            GridViewRow header = this.HeaderRow;
            if (this.HeaderRow != null)
            {

                header.ApplyStyle(HeaderStyle);
                if (!this.AutoGenerateColumns)
                {
                    // An auto-generated select, edit or delete button column comes before Columns,
                    // so the header cells of Columns start after its cell.
                    int i = header.Cells.Count - this.Columns.Count;
                    foreach (DataControlField column in this.Columns)
                    {
                        header.Cells[i].ApplyStyle(column.HeaderStyle);
                        i++;
                    }
                }
                header.RenderControl(writer);
                // The header row was already written in the fixed table above, so it is hidden and
                // taken out of the grid's table here: base.Render may make a hidden row visible again,
                // and would then draw it a second time inside the scrolling div.
                this.HeaderRow.Visible = false;
                header.Parent.Controls.Remove(header);
            }

            writer.Write("</table>");
            {
                // The div id is the grid's ClientID with "_div" appended.
                writer.Write("<div id='");
                writer.Write(this.ClientID);
                writer.Write("_div'  style='padding-bottom:5px;overflow-x:hidden;overflow-y:scroll;width:");
                writer.Write(CalculateWidth());
                writer.Write(";height:");
                writer.Write(CalculateHeight());
                writer.Write(";background-color:#FFFFFF;'>");

                //hide paging in grid
                GridViewRow pager = this.BottomPagerRow;

                // The pager row is hidden before base.Render so it stays out of the scrolled body;
                // the saved reference is made visible again and written below the div.
                if (this.BottomPagerRow != null) this.BottomPagerRow.Visible = false;

                base.Render(writer);
                writer.Write("</div>");
                //post manually the pager if there is
                if (pager != null && this.PageCount > 0)
                {
                    writer.Write("<table  border='0' cellspacing='" + this.CellSpacing + "' cellpadding='" + this.CellPadding + "' style='width:" + CalculateWidth() + "'>");
                    pager.ApplyStyle(this.PagerStyle);
                    pager.Visible = true;
                    
                    pager.RenderControl(writer);

                    writer.Write("</table>");
                }
            }
        }
    }
}
