namespace CustomFilteringColumnWebApplication.Columns
{
    /// <summary>
    /// This is my custom DataGrid column class
    /// </summary>
    public class MyCustomFilteringColumn : Telerik.Web.UI.GridTemplateColumn
    {
        /// <summary>
        /// Kept in ViewState so the value survives postbacks. When it is unset, the getter returns
        /// an empty string, never null.
        /// </summary>
        public string DataField
        {
            get
            {
                if (ViewState["_df"] != null)
                {
                    return (string)ViewState["_df"];
                }

                return string.Empty;
            }

            set
            {
                ViewState["_df"] = value;
            }
        }

        /// <summary>
        /// Custom method that will place server controls in the filter cell
        /// </summary>
        /// <param name="cell"></param>
        protected override void SetupFilterControls(System.Web.UI.WebControls.TableCell cell)
        {
            // The base call must run first. It builds the default filter controls, and RemoveAt(0)
            // below expects one of them at index 0.
            base.SetupFilterControls(cell);

            //////////////////////////////////////
            // this will remove any other filter control that
            // might be part of this column's filter UI
            cell.Controls.RemoveAt(0);

            //////////////////////////////////////
            // add your own custom filter controls here
            // this example will use a simple a text box as the filter control
            cell.Controls.AddAt(0, new System.Web.UI.WebControls.TextBox());
        }

        public override Telerik.Web.UI.GridColumn Clone()
        {
            return base.Clone();
        }

        /// <summary>
        /// Filtering runs against DataField, so leaving it unset gives an empty field name.
        /// </summary>
        protected override string GetFilterDataField()
        {
            return this.DataField;
        }

        protected override void SetCurrentFilterValueToControl(System.Web.UI.WebControls.TableCell cell)
        {
            //////////////////////////////////////
            // RadGrid will call this method to REFRESH the UI of the filter
            // based on the current filter value.
            // remember, the filter value will usually be reflected in the UI of the filter
            base.SetCurrentFilterValueToControl(cell);

            // With an empty filter value the text box keeps whatever text it already has.
            if (CurrentFilterValue != "")
            {
                // in this example, since the textbox is the only UI that displays the filter
                // we just set the textbox.text to the CurrentFilterValue
                (cell.Controls[0] as System.Web.UI.WebControls.TextBox).Text = this.CurrentFilterValue;
            }
        }

        /// <summary>
        /// This depends on SetupFilterControls having put the TextBox at index 0. Any other control
        /// there makes the cast null and .Text throws.
        /// </summary>
        protected override string GetCurrentFilterValueFromControl(System.Web.UI.WebControls.TableCell cell)
        {
            //////////////////////////////////////
            // this method will be called by RadGrid when it has a new filter value for this column
            // cell: the cell where this column's filter is displayed

            // the textbox placed first in the cell holds the filter value for this column
            return (cell.Controls[0] as System.Web.UI.WebControls.TextBox).Text;
        }

        /// <summary>
        /// Returning true makes the grid render the filter cell and call the overrides above.
        /// </summary>
        public override bool SupportsFiltering()
        {
            return true;
        }
    }
}
