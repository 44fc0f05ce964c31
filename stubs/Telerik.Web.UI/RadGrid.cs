// Stand-in for the Telerik.Web.UI control library, which can't be had here: only the members this application calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadScriptManager : ScriptManager
    {
    }

    public class GridNeedDataSourceEventArgs : EventArgs
    {
    }

    public class GridColumn
    {
        protected StateBag ViewState { get; private set; } = new StateBag();

        public string HeaderText { get; set; }

        public string CurrentFilterValue { get; set; } = string.Empty;

        public virtual GridColumn Clone()
        {
            GridColumn copy = (GridColumn)MemberwiseClone();
            copy.ViewState = new StateBag();
            foreach (string key in ViewState.Keys)
            {
                copy.ViewState[key] = ViewState[key];
            }

            return copy;
        }

        public virtual bool SupportsFiltering()
        {
            return false;
        }

        protected internal virtual void SetupFilterControls(TableCell cell)
        {
            cell.Controls.Add(new TextBox());
            cell.Controls.Add(new Button { Text = "Filter" });
        }

        protected internal virtual string GetFilterDataField()
        {
            return string.Empty;
        }

        protected internal virtual void SetCurrentFilterValueToControl(TableCell cell)
        {
        }

        protected internal virtual string GetCurrentFilterValueFromControl(TableCell cell)
        {
            return CurrentFilterValue;
        }
    }

    public class GridTemplateColumn : GridColumn
    {
        public ITemplate ItemTemplate { get; set; }
    }

    public class GridTableView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
    }

    [ParseChildren(true)]
    public class RadGrid : Control, INamingContainer
    {
        private readonly Table table = new Table();

        private readonly Dictionary<GridColumn, TableCell> filterCells = new Dictionary<GridColumn, TableCell>();

        public GridTableView MasterTableView { get; } = new GridTableView();

        public bool AllowFilteringByColumn { get; set; }

        public object DataSource { get; set; }

        public event EventHandler<GridNeedDataSourceEventArgs> NeedDataSource;

        protected override void CreateChildControls()
        {
            TableRow header = new TableRow();
            TableRow filter = new TableRow();
            table.Rows.Add(header);
            if (AllowFilteringByColumn)
            {
                table.Rows.Add(filter);
            }

            foreach (GridColumn column in MasterTableView.Columns)
            {
                header.Cells.Add(new TableHeaderCell { Text = column.HeaderText });
                TableCell cell = new TableCell();
                filter.Cells.Add(cell);
                if (AllowFilteringByColumn && column.SupportsFiltering())
                {
                    column.SetupFilterControls(cell);
                    filterCells.Add(column, cell);
                }
            }

            Controls.Add(table);
        }

        /// <summary>
        /// Any bubbled event is taken as a filter request here, and bubbling always stops; the real
        /// RadGrid dispatches commands by name and raises ItemCommand.
        /// </summary>
        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            foreach (KeyValuePair<GridColumn, TableCell> filter in filterCells)
            {
                filter.Key.CurrentFilterValue = filter.Key.GetCurrentFilterValueFromControl(filter.Value);
                filter.Key.SetCurrentFilterValueToControl(filter.Value);
            }

            return true;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            EnsureChildControls();
            // This stub raises NeedDataSource on every PreRender, unlike Telerik's RadGrid, which
            // raises it only when it needs data, such as on first load or after a rebind.
            NeedDataSource?.Invoke(this, new GridNeedDataSourceEventArgs());
            IListSource listSource = DataSource as IListSource;
            foreach (object item in listSource != null ? listSource.GetList() : (IEnumerable)DataSource)
            {
                // Every filtered column matches by case-insensitive substring, whereas the real
                // RadGrid applies each column's chosen filter function.
                if (filterCells.Keys.All(column => DataBinder.Eval(item, column.GetFilterDataField(), "{0}")
                    .IndexOf(column.CurrentFilterValue, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    TableRow row = new TableRow();
                    table.Rows.Add(row);
                    foreach (GridColumn column in MasterTableView.Columns)
                    {
                        RepeaterItem container = new RepeaterItem(0, ListItemType.Item) { DataItem = item };
                        (column as GridTemplateColumn)?.ItemTemplate?.InstantiateIn(container);
                        TableCell cell = new TableCell();
                        cell.Controls.Add(container);
                        row.Cells.Add(cell);
                        container.DataBind();
                    }
                }
            }
        }
    }
}
