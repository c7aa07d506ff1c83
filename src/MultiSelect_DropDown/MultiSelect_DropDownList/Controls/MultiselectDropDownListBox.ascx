<%@ Control Language="C#" AutoEventWireup="false" CodeBehind="MultiselectDropDownListBox.ascx.cs" Inherits="Controls.MultiselectDropDownListBox" %>
<link rel="stylesheet" href="<%= ResolveUrl("~/Controls/MultiselectDropDownListBox.css") %>" />
<script type="text/javascript" src="<%= ResolveUrl("~/Controls/MultiselectDropDownListBox.js") %>"></script>
<asp:Panel ID="MSDDLB_pnl" runat="server" CssClass="MSDDLB">
    <table id="MSDDLB_tbl" runat="server" cellpadding="0" cellspacing="0" style="BORDER-RIGHT: Black 1px solid; BORDER-TOP: Black 1px solid; BORDER-LEFT: Black 1px solid; BORDER-BOTTOM: Black 1px solid; WIDTH: 100%;">
        <tr id="rowDD" runat="server">
            <td runat="server"><asp:TextBox ID="MSDDLB_txtbox" runat="server" ReadOnly="true" Text="Please select..." /></td>
            <td id="colDDImage" runat="server" class="MSDDLB_arrow">&#9660;</td>
        </tr>
    </table>
    <iframe id="MSDDLB_iframe" runat="server" class="MSDDLB_iframe" frameborder="0" style="DISPLAY: none;"></iframe>
    <div id="MSDDLB_div" runat="server" class="MSDDLB_div" style="DISPLAY: none;">
        <asp:CheckBoxList ID="MSDDLB_cblst" runat="server" OnSelectedIndexChanged="MSDDLB_cblst_SelectedIndexChanged" />
    </div>
    <input id="HdnField" runat="server" type="hidden" />
</asp:Panel>
