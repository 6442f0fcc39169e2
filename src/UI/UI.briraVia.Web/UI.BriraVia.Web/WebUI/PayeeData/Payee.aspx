<%@ Page Language="C#" Inherits="UI.BriraVia.Web.Payee" %>
<!DOCTYPE html>
<html>
<head>
    <title>Payee</title>
    <script>
        function pick(no, name) {
            document.getElementById('txtReturnNo').value = no;
            document.getElementById('txtReturnName').value = name;
        }
        function returnData() {
            window.opener.returnSelectData(document.getElementById('txtReturnNo').value, document.getElementById('txtReturnName').value);
            window.close();
            return false;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pnlSearch" runat="server">
            No <asp:TextBox ID="txtbriraViaNo" runat="server" />
            Name <asp:TextBox ID="txtbriraViaName" runat="server" />
            Role <asp:DropDownList ID="ddlbriraViaRole" runat="server" />
            City <asp:DropDownList ID="ddlCity" runat="server" />
            Group <asp:DropDownList ID="ddlbriraViaGroupName" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
        </asp:Panel>
        <asp:TextBox ID="txtReturnNo" runat="server" />
        <asp:TextBox ID="txtReturnName" runat="server" />
        <asp:Button ID="btnReturnSelectData" runat="server" Text="OK" OnClientClick="return returnData();" />
        <input type="hidden" id="hdfMenuID" runat="server" />
        <asp:GridView ID="GridView1" runat="server">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <input type="button" value="Pick" onclick="pick('<%# Eval("AbriraViaNo") %>', '<%# Eval("AbriraViaName") %>')" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
