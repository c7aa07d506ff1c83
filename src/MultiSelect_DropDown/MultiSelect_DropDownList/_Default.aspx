<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="_Default.aspx.cs" Inherits="MultiSelect_DropDown._Default" %>
<%@ Register Src="~/Controls/MultiselectDropDownListBox.ascx" TagName="MultiselectDropDownListBox" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>MultiSelect DropDown</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblCaption" runat="server" Text="Multi-select drop-down list" Font-Bold="true" />
        <table>
            <tr>
                <td><asp:Label ID="lblFoodItems" runat="server" Text="Food items" /></td>
                <td><uc1:MultiselectDropDownListBox ID="multiselect_foodItems" runat="server" OnLoad="multiselect_foodItems_Load" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblJuice" runat="server" Text="Juices" /></td>
                <td><uc1:MultiselectDropDownListBox ID="multiselect_Juices" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblListBoxItems" runat="server" Text="List box" /></td>
                <td><asp:ListBox ID="LBItemsListBox" runat="server" Width="160px" /></td>
            </tr>
        </table>
        <asp:Label ID="lblSelectedItem" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="Submit" OnClick="Button1_Click" />
    </form>
</body>
</html>
