<%@ Page Language="C#" MasterPageFile="~/MultiSelect.Master" %>
<%@ Import Namespace="System.Drawing" %>
<%@ Register Src="~/Controls/MultiselectDropDownListBox.ascx" TagName="MultiselectDropDownListBox" TagPrefix="uc1" %>
<%-- A test page: calls the control's members chosen by ?call= and prints what they give. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
        {
            lblResult.Text = "posted back";
            return;
        }
        multiselect.Items.Add("Apple");
        multiselect.Items.Add("Orange");
        multiselect.Items.Add("Grapes");
        try
        {
            switch (Request.QueryString["call"])
            {
                case "SelectAll": multiselect.SelectAll(); break;
                case "ClearSelection": multiselect.SelectAll(); multiselect.ClearSelection(); break;
                case "Clear": multiselect.Clear(); break;
                case "Border": multiselect.BorderColor = Color.Red; multiselect.BorderSize = 3; break;
                case "BorderSize": multiselect.BorderSize = -1; break;
                case "BorderColor": multiselect.BorderColor = Color.Transparent; break;
                case "ForeColor": multiselect.ForeColor = Color.Transparent; break;
                case "CssClass": multiselect.CssClass = Request.QueryString["value"]; break;
                case "Enabled": multiselect.Enabled = false; break;
                case "Width": multiselect.Width = -1; break;
                case "AddAttribute": multiselect.AddAttribute("title", "Juices"); multiselect.AddAttribute("title", " list"); break;
            }
            lblResult.Text = multiselect.SelectedItems.Count + "|" + multiselect.SelectedText + "|" +
                multiselect.BorderColor.Name + "|" + multiselect.BorderSize;
        }
        catch (Exception ex)
        {
            lblResult.Text = ex.GetType().Name;
        }
    }
</script>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:MultiselectDropDownListBox ID="multiselect" runat="server" />
    <asp:Label ID="lblResult" runat="server" />
    <asp:Button ID="btnPost" runat="server" Text="Post" />
</asp:Content>
