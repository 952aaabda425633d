/*
 * Checks how ExGridView splits its markup into a header above a scrolling body div with id g_div
 * and a pager below it. Each test builds a grid over a dictionary, binds and renders it to a
 * string, then cuts that string at the div's start and at the last closing div to see which part
 * holds what.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Xunit;

namespace ControlesWeb.Tests
{
    public class ExGridViewTests
    {
        /// <summary>
        /// Two bound columns show the dictionary's Key and Value; entries run 1..rows with values
        /// "row1".."rowN". The navy header and the pager class give the tests text to look for.
        /// </summary>
        private static ExGridView Grid(int rows)
        {
            ExGridView grid = new ExGridView();
            grid.ID = "g";
            grid.AutoGenerateColumns = false;
            grid.Columns.Add(new BoundField { DataField = "Key", HeaderText = "Key" });
            BoundField name = new BoundField { DataField = "Value", HeaderText = "Name" };
            name.HeaderStyle.CssClass = "nameHead";
            grid.Columns.Add(name);
            grid.HeaderStyle.BackColor = Color.Navy;
            grid.PagerStyle.CssClass = "pagerRow";
            grid.DataSource = Enumerable.Range(1, rows).ToDictionary(i => i, i => "row" + i);
            return grid;
        }

        private static string Render(ExGridView grid)
        {
            grid.DataBind();
            StringWriter text = new StringWriter();
            grid.RenderControl(new HtmlTextWriter(text));
            return text.ToString();
        }

        private static string[] Split(string html)
        {
            // The three parts are the text before the body div, the body up to the last closing
            // div, and the rest from that tag on. A missing div fails the assert, with the whole
            // markup as its message.
            int start = html.IndexOf("<div id='g_div'", StringComparison.Ordinal);
            int end = html.LastIndexOf("</div>", StringComparison.Ordinal);
            Assert.True(start >= 0 && end > start, html);
            return new[] { html.Substring(0, start), html.Substring(start, end - start), html.Substring(end) };
        }

        [Fact]
        public void HeaderIsWrittenOnceAboveTheBody()
        {
            string[] parts = Split(Render(Grid(3)));
            Assert.Contains("<th", parts[0]);
            Assert.Contains("Navy", parts[0]);
            Assert.Contains("class=\"nameHead\"", parts[0]);
            Assert.DoesNotContain("<th", parts[1]);
            Assert.Contains("row3", parts[1]);
            // A select button adds one more column, yet the Name header must still keep its own
            // class and scope.
            ExGridView grid = Grid(3);
            grid.AutoGenerateSelectButton = true;
            Assert.Contains("class=\"nameHead\" scope=\"col\">Name<", Split(Render(grid))[0]);
        }

        [Fact]
        public void BodyDivTakesWidthAndHeight()
        {
            ExGridView grid = Grid(3);
            // By default the div is auto wide and 200px high. Set widths come out ten units wider,
            // so 500px gives 510px and 80% gives 90%, while the height stays as set.
            Assert.Contains("width:auto;height:200px;", Render(grid));
            grid.Width = Unit.Pixel(500);
            grid.GridHeight = Unit.Pixel(300);
            Assert.Contains("width:510px;height:300px;", Render(grid));
            grid.Width = Unit.Percentage(80);
            grid.GridHeight = Unit.Percentage(50);
            Assert.Contains("width:90%;height:50%;", Render(grid));
        }

        [Fact]
        public void PagerIsWrittenBelowTheBody()
        {
            ExGridView grid = Grid(12);
            grid.AllowPaging = true;
            grid.PageSize = 5;
            string[] parts = Split(Render(grid));
            Assert.DoesNotContain("pagerRow", parts[1]);
            Assert.Contains("class=\"pagerRow\"", parts[2]);
            // The pager table must begin straight after the body div closes.
            Assert.StartsWith("</div><table", parts[2]);
        }

        [Fact]
        public void EmptyDataHasNoHeaderAndNoPager()
        {
            // Zero rows with paging on.
            ExGridView grid = Grid(0);
            grid.AllowPaging = true;
            string html = Render(grid);
            Assert.DoesNotContain("<th", html);
            Assert.DoesNotContain("pagerRow", html);
        }
    }
}
