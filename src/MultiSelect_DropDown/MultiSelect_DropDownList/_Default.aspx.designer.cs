namespace MultiSelect_DropDown
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblCaption;

        protected global::System.Web.UI.WebControls.Label lblFoodItems;

        protected global::Controls.MultiselectDropDownListBox multiselect_foodItems;

        protected global::System.Web.UI.WebControls.Label lblJuice;

        protected global::Controls.MultiselectDropDownListBox multiselect_Juices;

        protected global::System.Web.UI.WebControls.Label lblListBoxItems;

        protected global::System.Web.UI.WebControls.ListBox LBItemsListBox;

        protected global::System.Web.UI.WebControls.Label lblSelectedItem;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
