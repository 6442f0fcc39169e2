<%@ Page Language="C#" Inherits="UI.BriraVia.Web.Travel" %>
<!DOCTYPE html>
<html>
<head>
    <title>Travel</title>
    <script>
        var selected = [];
        function returnData() {
            window.opener.returnSelectData(selected[0], selected[1]);
            window.close();
            return false;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ObjectDataSource ID="ODS_Travel" runat="server" TypeName="ShareTable.DAO.cysalinReceiptDAO" SelectMethod="getTravelData">
            <SelectParameters>
                <asp:Parameter Name="acpTrlKind" />
                <asp:ControlParameter Name="acpTrlSDate" ControlID="txtacpTrlSDate" />
                <asp:ControlParameter Name="acpTrlEDate" ControlID="txtacpTrlEDate" />
                <asp:ControlParameter Name="FinalFlag" ControlID="ddlFinalFlag" />
                <asp:ControlParameter Name="acpTrlEmpCode" ControlID="txtacpTrlEmpCode" />
                <asp:ControlParameter Name="acpTrlEmpName" ControlID="txtacpTrlEmpName" />
                <asp:ControlParameter Name="acpTrlDepName" ControlID="txtacpTrlDepName" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <asp:Panel ID="pnlSearch" runat="server">
            Date <asp:TextBox ID="txtacpTrlSDate" runat="server" /> ~ <asp:TextBox ID="txtacpTrlEDate" runat="server" />
            Final <asp:DropDownList ID="ddlFinalFlag" runat="server">
                <asp:ListItem Value="">All</asp:ListItem>
                <asp:ListItem>Y</asp:ListItem>
                <asp:ListItem>N</asp:ListItem>
            </asp:DropDownList>
            Code <asp:TextBox ID="txtacpTrlEmpCode" runat="server" />
            Name <asp:TextBox ID="txtacpTrlEmpName" runat="server" />
            Unit <asp:TextBox ID="txtacpTrlDepName" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
        </asp:Panel>
        <asp:Button ID="btnReturnSelectData" runat="server" Text="OK" OnClientClick="return returnData();" />
        <input type="hidden" id="hdfMenuID" runat="server" />
        <asp:GridView ID="GridView1" runat="server" DataSourceID="ODS_Travel">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <input type="radio" name="pick" onclick="selected = ['<%# Eval("acpTrlAbsenceNo") %>', '<%# Eval("acpTrlKind") %>']" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
