namespace Controls
{
    public partial class MultiselectDropDownListBox
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableRow rowDD;

        protected global::System.Web.UI.WebControls.CheckBoxList MSDDLB_cblst;

        protected global::System.Web.UI.WebControls.Panel MSDDLB_pnl;

        protected global::System.Web.UI.HtmlControls.HtmlTable MSDDLB_tbl;

        protected global::System.Web.UI.WebControls.TextBox MSDDLB_txtbox;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell colDDImage;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MSDDLB_iframe;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MSDDLB_div;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HdnField;
    }
}
