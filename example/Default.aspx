<%@ Page Language="C#" %>
<%@ Import Namespace="System.Data" %>
<%@ Register TagPrefix="cw" Namespace="ControlesWeb" Assembly="ControlesWeb" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name");
            for (int i = 1; i <= 20; i++)
            {
                table.Rows.Add(i, "Item " + i);
            }
            Grid.DataSource = table;
            Grid.DataBind();
        }
    }
</script>
<html>
<body>
    <form runat="server">
        <cw:ExGridView ID="Grid" runat="server" Width="400px" GridHeight="150px"
            AllowPaging="true" PageSize="8" AutoGenerateColumns="false">
            <HeaderStyle BackColor="Navy" ForeColor="White" />
            <PagerStyle BackColor="LightGray" />
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="Id" />
                <asp:BoundField DataField="Name" HeaderText="Name">
                    <HeaderStyle HorizontalAlign="Left" />
                </asp:BoundField>
            </Columns>
        </cw:ExGridView>
    </form>
</body>
</html>
