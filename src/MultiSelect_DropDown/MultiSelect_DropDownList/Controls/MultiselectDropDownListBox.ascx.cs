/*
 * Wraps a CheckBoxList, a TextBox and the surrounding panel, table and div into a drop-down where
 * users can tick several items. Its properties forward styling, data binding and selection to
 * those inner controls. During OnInit it wires client-side script calls keyed by this instance's
 * ClientID and applies a default font and colors, so settings made later by the hosting page
 * override them. The selected text is rebuilt on demand from the checked items, skipping any item
 * whose text is ALL, and falls back to the textbox text when nothing is checked. On postback the
 * list's SelectedIndexChanged copies the hidden field into the textbox and re-raises
 * OnMSDDSelectedIndexChanged, while Render edits the generated HTML to add row-level mouse and
 * click handlers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using System.IO;
using System.Text;

namespace Controls
{
    public partial class MultiselectDropDownListBox : System.Web.UI.UserControl
    {
        /// <summary>
        /// Handler signature for OnMSDDSelectedIndexChanged; the sender passed when the event is
        /// raised is the inner CheckBoxList, not this user control.
        /// </summary>
        public delegate void OnList_SelectedIndexChangedEventHandler(
                                                object sender, EventArgs e);
        /// <summary>
        /// events that are being added by MultiSelectDropDown Control
        /// </summary>

        public event OnList_SelectedIndexChangedEventHandler
                                                OnMSDDSelectedIndexChanged;

        /// <summary>
        /// Item text treated as the select-all entry; comparisons upper-case the item text first,
        /// so "All" or "all" also match and are left out of the selected text and SelectedItems.
        /// </summary>
        const string _ALL = "ALL";
        /// <summary>
        /// Written only by the SelectedText setter; the getter never reads it and rebuilds the text
        /// from the checked items instead.
        /// </summary>
        string _SelectedText;
        /// <summary>
        /// Scratch array for the BORDER-RIGHT style split on spaces, read as color, width and style
        /// in that order, for example "Black 1px solid"; it is refilled on every border property
        /// access.
        /// </summary>
        string[] _ArrStyle;
        
        #region Code Behind Methods
        /// <summary>
        /// Load is hooked before base.OnInit and PageInit runs after it, so the client handlers and
        /// default styling are in place before the hosting page's Page_Load, where later
        /// assignments replace the defaults.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
            PageInit();
          
        }

        void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);

        }
        /// <summary>
        /// Each script call receives ClientID plus an underscore, e.g. "multiselect_Juices_" for an
        /// instance with that ClientID, so several instances on one page pass different prefixes to
        /// the same script functions.
        /// </summary>
        protected void PageInit()
        {
            string sClientID = this.ClientID + "_";
            //Attach method for CheckedIndexChanged of CheckBoxList control
            MSDDLB_cblst.Attributes.Add("onclick",
            "CheckedIndexChanged(window.event,'" + sClientID + "');");

            //Attach method for onclick of textbox
            MSDDLB_txtbox.Attributes.Add("onclick",
                "OpenCheckListBox('" + sClientID + "');");

            //Attach method for onkeypress of complete UserControl
            MSDDLB_div.Attributes.Add("onkeypress",
                 "OnKeyPress('" + sClientID + "','event');");


            // The drop-down image cell opens the list the same way a click on the textbox does.
            colDDImage.Attributes.Add("onclick", "OpenCheckListBox('" + sClientID + "');");



            //Default values set for control
            this.FontName = "Trebuchet MS";
            this.FontSize = System.Web.UI.WebControls.FontUnit.Small;
            this.ForeColor = System.Drawing.Color.Black;
            this.TextBoxBackColor = System.Drawing.Color.White;
            // DropDownBackColor also writes the div's BACKGROUND-COLOR style, so the div and the
            // list both start out LightGray.
            this.DropDownBackColor = System.Drawing.Color.LightGray;

        }
        private void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Postback handler for the inner list. It copies the hidden field's posted value into the
        /// textbox and then raises OnMSDDSelectedIndexChanged only when a handler is attached, so a
        /// page that never subscribes gets no error.
        /// </summary>
        protected void MSDDLB_cblst_SelectedIndexChanged(object sender, EventArgs e)
        {
            MSDDLB_txtbox.Text = this.HdnField.Value;

            if (OnMSDDSelectedIndexChanged != null)
                OnMSDDSelectedIndexChanged(this.MSDDLB_cblst, e);
        }

        /// <summary>
        /// Binds only the inner list, using the DataSource and DataTextField set through this
        /// control; base.DataBind is not called, so this call does not bind the rest of the user
        /// control.
        /// </summary>
        public override void DataBind()
        {
            MSDDLB_cblst.DataBind();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Removes every item, including any ALL entry, then sets the textbox and its tooltip to
        /// the prompt; with the list empty, the SelectedText getter also returns that prompt.
        /// </summary>
        public void Clear()
        {
            MSDDLB_cblst.Items.Clear();
            this.SelectedText = "Please select...";
        }
        /// <summary>
        /// Unchecks the items but keeps them, then resets the textbox and tooltip to the prompt,
        /// which the SelectedText getter returns while nothing is checked.
        /// </summary>
        public void ClearSelection()
        {
            MSDDLB_cblst.ClearSelection();
            this.SelectedText = "Please select...";
        }
        /// <summary>
        /// Checks every item, ALL included. Trace with items ALL, Apple and Orange: the loop builds
        /// "Apple,Orange,", the trailing comma is trimmed, and SelectedText puts "Apple,Orange"
        /// into the textbox and tooltip. Then only the textbox text is replaced with ALL, so the
        /// tooltip keeps the full list.
        /// </summary>
        public void SelectAll()
        {
            string selectedStr = string.Empty;

            foreach (ListItem item in MSDDLB_cblst.Items)
            {
                item.Selected = true;

                if (item.Text.ToUpper() != _ALL)
                {
                    selectedStr += item.Text + ",";
                }
            }
            // When the list holds no items other than ALL, selectedStr stays empty and the current
            // textbox text is kept instead.
            selectedStr = (selectedStr.Length > 0) ? selectedStr.Substring(0,
                            selectedStr.Length - 1) : MSDDLB_txtbox.Text;

            SelectedText = selectedStr;

            MSDDLB_txtbox.Text = _ALL;

        }
        /// <summary>
        /// Adds or extends an HTML attribute on the inner list. If the key is absent, values is
        /// added as is; if the current value is blank, nothing changes; otherwise values is
        /// appended directly, with no separator, depending on the IndexOf check.
        /// </summary>
        public void AddAttribute(string key, string values)
        {

            string currentValue = MSDDLB_cblst.Attributes[key];
            if (currentValue != null)
            {
                if ((currentValue.Trim() != String.Empty) && currentValue.IndexOf(values) <= 0)
                {
                    MSDDLB_cblst.Attributes.Add(key, currentValue + values);
                }
            }
            else
                MSDDLB_cblst.Attributes.Add(key, values);

        }

        #endregion

        #region Properties

        /* Name:CheckBoxListClientID
         * Description: returns client id from CheckBoxList control
         * Type: Property -Read Only
         */
        public string CheckBoxListClientID
        {
            get
            {
                return MSDDLB_cblst.ClientID;
            }
        }

        [Browsable(false)]
        public ListItemCollection Items
        {
            // The getter can change the list: when it holds exactly one item and none has the text
            // ALL, an ALL item is inserted at index 0 first. Trace for three Items.Add calls with
            // Apple, Orange and Grapes: the first sees zero items and adds Apple, the second sees
            // one, inserts ALL and adds Orange, and the third sees three, giving ALL, Apple,
            // Orange, Grapes.
            get
            {
                if (MSDDLB_cblst.Items.Count == 1 &&
                    (MSDDLB_cblst.Items.FindByText(_ALL) == null))
                    MSDDLB_cblst.Items.Insert(0, _ALL);
                return MSDDLB_cblst.Items;
            }
            // A null collection is ignored. For each incoming item the same one-item check runs
            // before the add, so ALL lands at index 0 as soon as a second item arrives.
            set
            {
                if (value == null)
                    return;

                foreach (ListItem item in value)
                {
                    if ((MSDDLB_cblst.Items.Count == 1) &&
                                (MSDDLB_cblst.Items.FindByText(_ALL) == null))
                        MSDDLB_cblst.Items.Insert(0, _ALL);

                    MSDDLB_cblst.Items.Add(item);
                }

            }

        }

        /* Name:DataSource
         * Description: binds checkboxlist control with datasource
         * Type: Decorated Property
         */
        [Browsable(true)]
        public object DataSource
        {
            get
            {
                return MSDDLB_cblst.DataSource;
            }
            set
            {
                MSDDLB_cblst.DataSource = value;
            }
        }

        /* Name:DataTextField
         * Description: returns CheckBoxList control DataTextField
         * Type: Decorated Property
         */
        [Browsable(true)]
        public string DataTextField
        {
            get
            {
                return MSDDLB_cblst.DataTextField;
            }
            set
            {
                MSDDLB_cblst.DataTextField = value;
            }
        }

        /* Name:SelectedItems
         * Description: returns list of Selected items in CheckBoxList control
         * Type: Decorated Property - ReadOnly
         */
        [Browsable(true)]
        public ListItemCollection SelectedItems
        {
            // Builds a new collection of the checked items other than ALL; when none is checked it
            // returns an empty collection, not null, which the hosting page tests through Count.
            get
            {
                ListItemCollection selectedItems = new ListItemCollection();

                foreach (ListItem item in MSDDLB_cblst.Items)
                {
                    if (item.Selected && item.Text.ToUpper() != _ALL)
                    {
                        selectedItems.Add(item);
                    }
                }
                return selectedItems;
            }

        }

        /* Name:SelectedText
         * Description: sets or returns value in textbox control
         * Type: Decorated Property
         */
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always),
        DefaultValue("")]
        public string SelectedText
        {
            // Joins the text of each checked item other than ALL with commas and no spaces, e.g.
            // Apple and Grapes checked gives "Apple,Grapes". When nothing qualifies it returns
            // whatever the textbox currently shows, such as "Please select...".
            get
            {
                string selectedStr = string.Empty;

                foreach (ListItem item in MSDDLB_cblst.Items)
                {
                    if (item.Selected && (item.Text.ToUpper() != _ALL))
                    {
                        selectedStr += item.Text + ",";
                    }
                }

                selectedStr = (selectedStr.Length > 0) ? selectedStr.Substring(0,
                            selectedStr.Length - 1) : MSDDLB_txtbox.Text;

                return selectedStr;
            }
            // Sets both the textbox text and its tooltip but leaves the checked items alone, so a
            // later get returns the checked items' text whenever any are checked.
            set
            {
                _SelectedText = value;
                MSDDLB_txtbox.Text = _SelectedText;
                this.MSDDLB_txtbox.ToolTip = _SelectedText;
            }
        }

        /* Name:AutoPostBack
         * Description: sets or returns value for AutoPostBack for textbox
         *               and checkboxlist controls
         * Type: Decorated Property
         */
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always),
        DefaultValue(false)]
        public bool AutoPostBack
        {
            get
            {
                return MSDDLB_cblst.AutoPostBack;
            }
            // The setter writes both the list and the textbox, but the getter reports only the
            // list's value.
            set
            {
                MSDDLB_cblst.AutoPostBack = value;
                MSDDLB_txtbox.AutoPostBack = value;
            }
        }

        /* Name:Enabled
         * Description: sets or returns value for Enabled property for
         *               Control
         * Type: Decorated Property
         */
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always),
        DefaultValue(true)]
        public bool Enabled
        {
            get
            {
                return MSDDLB_pnl.Enabled;
            }
            set
            {
                MSDDLB_pnl.Enabled = value;
            }
        }
        
        /* Name: TextBoxBackColor
         * Description: sets or returns value for TextBoxBackColor property 
         *               for Control
         * Type: Decorated Property
         */
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always),
        DefaultValue(typeof(System.Drawing.Color), "")]
        public System.Drawing.Color TextBoxBackColor
        {
            get
            {
                return this.MSDDLB_txtbox.BackColor;
            }
            // The textbox and panel are always written together, so they keep the same background
            // color; the getter reads only the textbox.
            set
            {
                if (value.Equals(System.Drawing.Color.Transparent))
                {
                    MSDDLB_txtbox.BackColor = System.Drawing.Color.White;
                    MSDDLB_pnl.BackColor = System.Drawing.Color.White;
                }

                if(MSDDLB_txtbox.BackColor!=value)
                {
                    MSDDLB_txtbox.BackColor = value;
                    MSDDLB_pnl.BackColor = value;
                }
            }
        }
       
        /* Name: DropDownBackColor
         * Description: sets or returns value for DropDownBackColor property 
         *               for Control
         * Type: Decorated Property
         */
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always),
        DefaultValue(typeof(System.Drawing.Color), "")]
        public System.Drawing.Color DropDownBackColor
        {
            get
            {
                return this.MSDDLB_cblst.BackColor;
            }
            // The div's BACKGROUND-COLOR style gets the color's Name, for example "LightGray" for
            // Color.LightGray, while the list gets the Color itself; the getter reads only the
            // list's color.
            set
            {
                if (value.Equals(System.Drawing.Color.Transparent))
                {
                    MSDDLB_div.Style["BACKGROUND-COLOR"]=Color.Gray.Name;  
                    MSDDLB_cblst.BackColor = System.Drawing.Color.Gray;
                }

                
                if (MSDDLB_cblst.BackColor != value)
                {
                    MSDDLB_div.Style["BACKGROUND-COLOR"]=value.Name;
                    MSDDLB_cblst.BackColor = value;
                   
                }
            }
        }

        /* Name: BorderColor
         * Description: sets or returns value for BorderColor for Control
         * Type: Decorated Property
         */
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always),
        DefaultValue(typeof(System.Drawing.Color), "")]
        public System.Drawing.Color BorderColor
        {
            // All border members need the table's BORDER-RIGHT style set in the markup, and the
            // setters also need at least three space-separated parts there, or Split or the
            // indexing throws. The getter turns the first part back into a Color by name.
            get
            {
                _ArrStyle = MSDDLB_tbl.Style["BORDER-RIGHT"].Split(' ');
                return Color.FromName(_ArrStyle[0]);
            }
            // Transparent is rejected. For any other color whose name differs, all four sides are
            // rewritten with the width and style taken from BORDER-RIGHT, e.g. "Black 1px solid"
            // set to Red gives "Red 1px solid" on each side.
            set
            {
                if (value.Equals(System.Drawing.Color.Transparent))
                {
                    throw new NotSupportedException("Transparent colors are not supported.");
                }
                _ArrStyle = MSDDLB_tbl.Style["BORDER-RIGHT"].Split(' ');

                if (_ArrStyle[0] != value.Name)
                {
                    string setBorder = value.Name + " " + _ArrStyle[1] + " " +
                                            _ArrStyle[2];
                    MSDDLB_tbl.Style["BORDER-RIGHT"] = setBorder;
                    
                    MSDDLB_tbl.Style["BORDER-LEFT"] = setBorder;
                    
                    MSDDLB_tbl.Style["BORDER-TOP"] =setBorder;
                    
                    MSDDLB_tbl.Style["BORDER-BOTTOM"]= setBorder;
                   
                }
               
            }
        }

        /* Name:BorderSize
         * Description: sets or returns value for BorderSize of control
         * Type: Decorated Property 
         */
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always),
        DefaultValue(1)]
        public int BorderSize
        {
            // Converts the first character of the width part, so "1px" gives 1.
            get
            {
                _ArrStyle = MSDDLB_tbl.Style["BORDER-RIGHT"].Split(' ');
                return Convert.ToInt32(_ArrStyle[1].Substring(0, 1));
            }
            // Negative sizes throw. When the size differs, each side is rewritten with the same
            // color and style and the new width in px, e.g. "Black 1px solid" with a value of 2
            // becomes "Black 2px solid".
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("BorderSize",
                               value, "must be >= 0");
                }
                _ArrStyle = MSDDLB_tbl.Style["BORDER-RIGHT"].Split(' ');

                if (Convert.ToInt32(_ArrStyle[1].Substring(0, 1)) != value)
                {
                    string setBorder = _ArrStyle[0] + " " + value 
                           + "px " + _ArrStyle[2];
                    MSDDLB_tbl.Style["BORDER-RIGHT"] = setBorder;

                    MSDDLB_tbl.Style["BORDER-LEFT"] = setBorder;

                    MSDDLB_tbl.Style["BORDER-TOP"] = setBorder;

                    MSDDLB_tbl.Style["BORDER-BOTTOM"] = setBorder;

                }

            }
        }

        /* Name:CssClass
         * Description: sets or returns value for CssClass of control
         * Type: Decorated Property 
         */
        [Browsable(true), DefaultValue(""),
        EditorBrowsable(EditorBrowsableState.Always)]
        public String CssClass
        {
            get
            {
                return MSDDLB_txtbox.CssClass;
            }
            // Null or empty is rejected with an exception; otherwise the class is given to both
            // the textbox and the list, and is written only when it differs from the textbox's
            // class.
            set
            {
                if ((value == null) || (value == String.Empty))
                {
                    throw new NullReferenceException
                                  ("CssClass cannot be a null or Empty");
                }
                else
                {
                    if (MSDDLB_txtbox.CssClass != value)
                    {
                        MSDDLB_txtbox.CssClass = value;
                        MSDDLB_cblst.CssClass = value;
                    }

                }

            }
        }

        /* Name:FontName
         * Description: sets or returns value for FontName of control
         * Type: Decorated Property 
         */
        [Browsable(true), DefaultValue(""),
         EditorBrowsable(EditorBrowsableState.Always)]
        public String FontName
        {
            get
            {
                return MSDDLB_txtbox.Font.Name;
            }
            // The name goes to both the textbox and the list when it differs from the textbox font
            // name; the getter reads only the textbox.
            set
            {
                if ((value == null) || (value == String.Empty))
                {
                    MSDDLB_txtbox.Font.Name = "Trebuchet MS";
                    MSDDLB_cblst.Font.Name = "Trebuchet MS";
                }

                if (MSDDLB_txtbox.Font.Name != value)
                {
                    MSDDLB_txtbox.Font.Name = value;
                    MSDDLB_cblst.Font.Name = value;
                }
            }
        }

        /* Name:FontBold
         * Description: sets or returns value for FontBold of control
         * Type: Decorated Property 
         */
        [Browsable(true), DefaultValue(false), 
         EditorBrowsable(EditorBrowsableState.Always)]
        public bool FontBold
        {
            get
            {
                return MSDDLB_txtbox.Font.Bold;
            }

            // Bold is applied to the textbox only; the font weight of the list is left unchanged.
            set
            {
                if (MSDDLB_txtbox.Font.Bold != value)
                {
                    MSDDLB_txtbox.Font.Bold = value;
                }
            }
        }

        /* Name:FontSize
         * Description: sets or returns value for FontSize of control
         * Type: Decorated Property 
         */
        [Browsable(true), DefaultValue(typeof(System.Web.UI.WebControls.FontUnit), ""), 
         EditorBrowsable(EditorBrowsableState.Always)]
        public FontUnit FontSize
        {
            get
            {
                return MSDDLB_txtbox.Font.Size;
            }

            // The size is compared against the textbox only, then written to both the textbox and
            // the list.
            set
            {
                if (MSDDLB_txtbox.Font.Size != value)
                {
                    MSDDLB_txtbox.Font.Size = value;
                    MSDDLB_cblst.Font.Size = value;
                }
            }
        }

        /* Name: ForeColor
         * Description: sets or returns value for ForeColor for Control
         * Type: Decorated Property
         */
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always),
        DefaultValue(typeof(System.Drawing.Color), "")]
        public System.Drawing.Color ForeColor
        {
            get
            {
                return this.MSDDLB_txtbox.ForeColor;
            }
            // Transparent is rejected, as in BorderColor; other colors go to both the textbox and
            // the list.
            set
            {
                if (value.Equals(System.Drawing.Color.Transparent))
                {
                    throw new NotSupportedException("Transparent colors are not supported.");
                }

                if (MSDDLB_txtbox.ForeColor != value)
                {
                    MSDDLB_txtbox.ForeColor = value;
                    MSDDLB_cblst.ForeColor = value;
                    
                }
            }
        }

        /* Name:Width
         * Description: sets or returns value for Width of control
         * Type: Decorated Property 
         */
        [Browsable(true)]
        public double Width
        {

            // Returns only the numeric part of the panel's width, so its unit type is dropped.
            get
            {
                return MSDDLB_pnl.Width.Value;
            }
            // Negative widths throw ArgumentOutOfRangeException; only the panel is resized, and
            // the demo page sets 160 here.
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("Width",
                                       value, "must be >= 0");
                }

                if (MSDDLB_pnl.Width != (Unit)value)
                {
                    MSDDLB_pnl.Width = (Unit)value;
                    
                }
            }
        }

        /* Name:Height
         * Description: sets or returns value for Height of control
         * Type: Decorated Property 
         */
        [Browsable(true)]
        public double Height
        {

            get
            {
                return MSDDLB_pnl.Height.Value;
            }
            // The same rule as Width, applied to the panel's height; the demo page sets 15.
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("Height",
                                       value, "must be >= 0");
                }

                
                if (MSDDLB_pnl.Height != (Unit)value)
                {
                    MSDDLB_pnl.Height = (Unit)value;
                
                }
            }
        }

        #endregion

        #region Protected Method

        /// <summary>
        /// Renders the whole control into a string first, so the row markup can be edited before it
        /// reaches the page writer. NewLine is set to "\r\n" because the search below matches the
        /// exact line break and tab indentation that the writer emits between a table row and its
        /// first cell.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {

            StringBuilder sb = new StringBuilder();
            TextWriter tw = new StringWriter(sb);
            tw.NewLine = "\r\n";
            HtmlTextWriter htmlWriter = new HtmlTextWriter(tw);
            base.Render(htmlWriter);

            //Takes buffered code in string to set mouseover - mouseclick attributes
            //for alternate item rows

            string strBuffCode = sb.ToString();
            int posStart = 0;
            int count = 0;

            // Walks the rows by index: for index n it looks for the row whose input id is the
            // list's ClientID, an underscore and n, starting from where the previous row ended. If
            // a row cannot be found the loop stops and the remaining rows stay unchanged.
            while (count < Items.Count)
            {
                posStart = strBuffCode.IndexOf("<tr>\r\n\t\t\t<td><input id=\"" +
                                        MSDDLB_cblst.ClientID + "_" + count, posStart);
                if (posStart == -1)
                    break;
                // Every attribute is preceded by a space, so the string slots in after the tag
                // name without merging with it.
                StringBuilder attributes = new StringBuilder();
                attributes.Append(" ");
                attributes.Append("class=\"ItemUnSelected\" ");
                attributes.Append("onmouseover=\"ChangeColor(" + count + ",'" +
                                                   this.ClientID + "_',true);\" ");
                attributes.Append("onmouseout=\"ChangeColor(" + count + ",'" +
                                                   this.ClientID + "_',true);\" ");
                attributes.Append("onclick=\"RowClicked(window.event," + count + 
                                                  ",'" + this.ClientID + "_');\" ");

                //Inserts attributes for mouseover and mouseselect for alternate 
                //rows in CheckBoxList control

                strBuffCode = strBuffCode.Insert(posStart + 3, attributes.ToString());
                // The insert above lands at posStart + 3, just after "<tr", so a row becomes "<tr
                // class="ItemUnSelected" ... >". This search then moves to the row's closing tag,
                // so the next IndexOf starts past it.
                posStart = strBuffCode.IndexOf("/tr>", posStart);

                count++;
            }
            // Writes the edited markup once, in place of the normal render output.
            writer.Write(strBuffCode);
        }
        #endregion
    }
}
