/*
 * Demo page hosting two multi-select drop-downs. On the first request it sizes both, fills one
 * from an in-memory table and gives the other three juice names. On every request it subscribes to
 * the juice control's change event, whose handler shows the selected names, or a fallback message,
 * in a label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace MultiSelect_DropDown
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Sizing and items are set only on the first request; on postbacks the controls' view
            // state carries them over.
            if (!Page.IsPostBack)
            {
                InitialiseDropDownControls();
                LoadData();
            }

            // Event subscriptions are not kept between requests, so this also runs on postbacks.
            // It happens during Load, before postback change events are raised, so the handler is
            // attached in time.
            multiselect_Juices.OnMSDDSelectedIndexChanged += new Controls.MultiselectDropDownListBox.OnList_SelectedIndexChangedEventHandler( multiselect_Juices_OnMSDDSelectedIndexChanged);

        
        }

        private void InitialiseDropDownControls()
        {
            multiselect_foodItems.Width = 160;
            // These values go to each control's panel; a negative value would throw.
            multiselect_foodItems.Height = 15;

            multiselect_Juices.Width = 160;
            multiselect_Juices.Height = 15;
        }

        private void multiselect_Juices_OnMSDDSelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItems excludes ALL, so checking only the ALL entry counts as nothing
            // selected. Otherwise text such as "Apple,Orange" is shown on aqua.
            if (multiselect_Juices.SelectedItems.Count > 0)
            {
                lblSelectedItem.BackColor = System.Drawing.Color.Aqua;
                this.lblSelectedItem.Text = multiselect_Juices.SelectedText;
            }
            else
            {
                lblSelectedItem.BackColor = System.Drawing.Color.Beige;
                lblSelectedItem.Text= "No Juice Selected";
            }
        
        }

        private void LoadData()
        {
            // Binds the first table's FoodItems column as the item text, and repeated names in the
            // data become separate items. Binding does not go through the Items property, so its
            // ALL insertion does not run for this list.
            multiselect_foodItems.DataSource = GetFoodItems().Tables[0];
            multiselect_foodItems.DataTextField = "FoodItems";
            multiselect_foodItems.DataBind();

            // Each Add goes through the control's Items getter, which inserts ALL before the
            // second add, giving ALL, Apple, Orange, Grapes.
            multiselect_Juices.Items.Add("Apple");
            multiselect_Juices.Items.Add(new ListItem("Orange"));
            ListItem item = new ListItem("Grapes");
            multiselect_Juices.Items.Add(item);
        }

        private void multiselect_Juices_OnList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Response.Write(multiselect_Juices.SelectedItems.ToString());
            lblSelectedItem.Text = multiselect_Juices.SelectedText;

        }

        #region DAC


        

        /// <summary>
        /// Builds an in-memory DataSet with one table holding a single FoodItems column and sixteen
        /// rows, several of them repeated names.
        /// </summary>
        private DataSet GetFoodItems()
        {
            
           
            #region DummyData
            DataSet ds;

            ds = new DataSet();
            DataTable dt = new DataTable("tblFoodItems");
            dt.Columns.Add("FoodItems");

            dt.Rows.Add("Orange");
            dt.Rows.Add("Garlic bread");
            dt.Rows.Add("Fruit Salad");
            dt.Rows.Add("Pasta");
            dt.Rows.Add("French Fries");
            dt.Rows.Add("Veg Pizza");
            dt.Rows.Add("Chicken Burger");
            dt.Rows.Add("Veg Burger");
            dt.Rows.Add("Chicken Nuggets");
            dt.Rows.Add("French Fries");
            dt.Rows.Add("Fruit Salad");
            dt.Rows.Add("Pasta");
            dt.Rows.Add("French Fries");
            dt.Rows.Add("Fruit Salad");
            dt.Rows.Add("Pasta");
            dt.Rows.Add("French Fries");

            ds.Tables.Add(dt);

            return ds;

            #endregion


        }





        #endregion



        protected void multiselect_foodItems_Load(object sender, EventArgs e)
        {

        }



        protected void Button1_Click(object sender, EventArgs e)
        {
           

        }
        protected void CheckBoxList1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
