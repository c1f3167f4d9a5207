// Stand-in for Infragistics.Win.UltraWinGrid: a working grid over the DataTable that its
// DataSource gets. Rows and cells exist as soon as DataSource is set; keys are found whatever
// their case; the layout settings the designer code sets are kept as values. It draws its rows
// as plain lines, button-style cells as buttons, and raises the grid events the program handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Setting DataSource runs Bind, which rebuilds band 0's columns and row list from the table,
    /// then raises InitializeLayout and, once per row, InitializeRow. Cells are made on first use
    /// for each row and column; bound cells read and write the DataRow, while unbound cells keep
    /// their own value. Clicks go through HitTest to activate a cell and raise ClickCell, plus
    /// ClickCellButton for button columns. PerformAction moves the active cell or row up or down.
    /// </summary>
    public enum UltraGridAction { AboveRow, BelowRow, EnterEditMode }
    public enum ColumnStyle { Default, Button }
    public enum ButtonDisplayStyle { OnMouseEnter, Always }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum AllowColSizing { Default, Free }
    public enum CellClickAction { Default, EditAndSelectText }
    public enum ColumnSizingArea { Default, EntireColumn }
    public enum HeaderClickAction { Default, SortMulti }
    public enum RowSizing { Default, AutoFree, Free }
    public enum RowSizingArea { Default, EntireRow }
    public enum ScrollBounds { Default, ScrollToFill }
    public enum ScrollStyle { Default, Immediate }
    public enum ViewStyleBand { Default, OutlookGroupBy }
    public enum RowLayoutStyle { None, ColumnLayout }
    public enum CardStyle { Standard }
    public enum CardScrollbars { None }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
        public UltraGridRow Row { get; }
        public bool ReInitialize { get; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class ClickCellEventArgs : CellEventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) : base(cell) { }
    }

    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowAppearance { get; set; } = new Appearance();
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance CardCaptionAppearance { get; set; } = new Appearance();
        public Appearance SelectedCardCaptionAppearance { get; set; } = new Appearance();
        public Appearance ActiveCardCaptionAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
        public AllowColSizing AllowColSizing { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public UIElementBorderStyle BorderStyleCardArea { get; set; }
        public UIElementBorderStyle BorderStyleHeader { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public ColumnSizingArea ColumnSizingArea { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public RowSizing RowSizing { get; set; }
        public RowSizingArea RowSizingArea { get; set; }
        public DefaultableBoolean SelectedAppearancesEnabled { get; set; }
        public DefaultableBoolean ActiveAppearancesEnabled { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public int CardSpacing { get; set; }
        public int DefaultRowHeight { get; set; }
        public int MinRowHeight { get; set; }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    public class CardSettings
    {
        public CardStyle Style { get; set; }
        public bool AutoFit { get; set; }
        public int CaptionLines { get; set; }
        public CardScrollbars CardScrollbars { get; set; }
        public string CaptionField { get; set; }
        public bool ShowCaption { get; set; }
        public int LabelWidth { get; set; }
        public bool AllowLabelSizing { get; set; }
        public int Width { get; set; }
        public bool AllowSizing { get; set; }
        public int MaxCardAreaCols { get; set; }
        public int MaxCardAreaRows { get; set; }
    }

    public class RowLayoutColumnInfo
    {
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public Size PreferredCellSize { get; set; }
    }

    public class ColumnHeader
    {
        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        internal UltraGridColumn(string key, bool bound) { Key = key; IsBound = bound; }
        public string Key { get; }
        internal bool IsBound { get; }
        public bool Hidden { get; set; }
        public ColumnStyle Style { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public Activation CellActivation { get; set; }
        public Appearance CellAppearance { get; set; } = new Appearance();
        public ColumnHeader Header { get; } = new ColumnHeader();
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> items = new List<UltraGridColumn>();

        public int Count => items.Count;
        public UltraGridColumn this[int index] => items[index];
        public UltraGridColumn this[string key] => Find(key) ?? throw new ArgumentException("Key not found: " + key);

        internal UltraGridColumn Find(string key) => items.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));

        // Adds an unbound column, whose cell values are held by the grid.
        public UltraGridColumn Add(string key)
        {
            var column = new UltraGridColumn(key, false);
            items.Add(column);
            return column;
        }

        internal void AddBound(string key) => items.Add(new UltraGridColumn(key, true));
        internal void Clear() => items.Clear();
        public IEnumerator<UltraGridColumn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class UltraGridBand
    {
        /// <summary>
        /// parentIndex is ignored, so no band gets a parent, unlike Infragistics, which uses it to
        /// place the band under its parent band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex) { Key = key; }
        public string Key { get; }
        public bool CardView { get; set; }
        public RowLayoutStyle RowLayoutStyle { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public CardSettings CardSettings { get; } = new CardSettings();
        public ColumnsCollection Columns { get; } = new ColumnsCollection();
    }

    public class BandsCollection
    {
        internal readonly List<UltraGridBand> items = new List<UltraGridBand>();
        internal BandsCollection(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
        public int Count => items.Count;
        public UltraGridBand this[int index] => items[index];
        public void Add(UltraGridBand band) => items.Add(band);
    }

    public class UltraGridCell
    {
        private object unboundValue;
        private Appearance appearance;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }
        internal bool HasAppearance => appearance != null;

        public object Value
        {
            get { return Column.IsBound ? Row.DataRow[Column.Key] : unboundValue; }
            set
            {
                object old = Value;
                if (Column.IsBound)
                {
                    Row.DataRow[Column.Key] = value ?? DBNull.Value;
                }
                else
                {
                    unboundValue = value;
                }
                if (!Equals(old, Value))
                {
                    Row.Grid.OnAfterCellUpdate(this);
                }
                Row.Grid.Invalidate();
            }
        }

        public string Text => Convert.ToString(Value);

        public void Activate() => Row.Grid.ActiveCell = this;

        // The stand-in has no inline editor, so there is no text to select.
        public void SelectAll()
        {
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public UltraGridCell this[int index] => Get(row.Band.Columns[index]);
        public UltraGridCell this[string key] => Get(row.Band.Columns[key]);

        private UltraGridCell Get(UltraGridColumn column)
        {
            if (!cells.TryGetValue(column, out UltraGridCell cell))
            {
                cells[column] = cell = new UltraGridCell(row, column);
            }
            return cell;
        }
    }

    public class UltraGridRow
    {
        private Appearance appearance;

        internal UltraGridRow(UltraGrid grid, UltraGridBand band, DataRow dataRow, int index)
        {
            Grid = grid; Band = band; DataRow = dataRow; Index = index;
            Cells = new CellsCollection(this);
        }
        internal UltraGrid Grid { get; }
        internal DataRow DataRow { get; }
        public UltraGridBand Band { get; }
        public int Index { get; }
        public CellsCollection Cells { get; }
        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }
        internal bool HasAppearance => appearance != null;
        public int RowSpacingAfter { get; set; }
        public int RowSpacingBefore { get; set; }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        internal readonly List<UltraGridRow> items = new List<UltraGridRow>();
        private readonly UltraGrid grid;
        internal RowsCollection(UltraGrid grid) { this.grid = grid; }
        public int Count => items.Count;
        public UltraGridRow this[int index] => items[index];
        public UltraGridBand Band => grid.DisplayLayout.Bands[0];
        public IEnumerator<UltraGridRow> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class UltraGridLayout
    {
        private readonly UltraGrid grid;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            Bands = new BandsCollection(this);
        }

        public Appearance Appearance { get; set; } = new Appearance();
        public BandsCollection Bands { get; }
        public BandsCollection BandsSerializer => Bands;
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public Color SelectionOverlayColor { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public RowsCollection Rows => grid.Rows;
        public UltraGridRow ActiveRow => grid.ActiveRow;
    }

    public class UltraGrid : Control, ISupportInitialize
    {
        private object dataSource;
        private UltraGridCell activeCell;
        private UltraGridRow activeRow;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            SetStyle(ControlStyles.Selectable | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
        }

        public UltraGridLayout DisplayLayout { get; }
        public RowsCollection Rows { get; }
        public bool UseAppStyling { get; set; }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event ClickCellEventHandler ClickCell;
        public event CellEventHandler ClickCellButton;
        public event CellEventHandler AfterCellUpdate;

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public UltraGridCell ActiveCell
        {
            get { return activeCell; }
            set
            {
                activeCell = value;
                activeRow = value?.Row ?? activeRow;
                Invalidate();
            }
        }

        public UltraGridRow ActiveRow
        {
            get { return activeRow; }
            set { activeRow = value; activeCell = null; Invalidate(); }
        }

        private void Bind()
        {
            Rows.items.Clear();
            activeCell = null;
            activeRow = null;
            if (DisplayLayout.Bands.Count == 0)
            {
                DisplayLayout.Bands.Add(new UltraGridBand("", -1));
            }
            UltraGridBand band = DisplayLayout.Bands[0];
            band.Columns.Clear();
            // A DataView is bound through its underlying Table, so the view's filter and sort are
            // not shown, unlike Infragistics, which shows the rows as the view lists them.
            DataTable table = dataSource as DataTable ?? (dataSource as DataView)?.Table;
            if (table != null)
            {
                foreach (DataColumn column in table.Columns)
                {
                    band.Columns.AddBound(column.ColumnName);
                }
                // Rows are copied once here; rows added to or removed from the table later don't
                // appear until DataSource is set again, unlike Infragistics, which follows the
                // bound list's change notifications.
                foreach (DataRow dataRow in table.Rows)
                {
                    Rows.items.Add(new UltraGridRow(this, band, dataRow, Rows.items.Count));
                }
                InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
                foreach (UltraGridRow row in Rows)
                {
                    InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, false));
                }
            }
            Invalidate();
        }

        internal void OnAfterCellUpdate(UltraGridCell cell) => AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));

        public void PerformAction(UltraGridAction action)
        {
            // The stand-in has no inline editor: the active cell stays active for EnterEditMode.
            if (action == UltraGridAction.EnterEditMode || activeRow == null)
            {
                return;
            }
            int index = activeRow.Index + (action == UltraGridAction.AboveRow ? -1 : 1);
            if (index < 0 || index >= Rows.Count)
            {
                return;
            }
            UltraGridColumn column = activeCell?.Column;
            if (column != null)
            {
                ActiveCell = Rows[index].Cells[column.Key];
            }
            else
            {
                ActiveRow = Rows[index];
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        // Drawing and clicks: one header line, then one line per row, the visible columns in
        // their header order, each as wide as the grid allows.
        private List<UltraGridColumn> VisibleColumns()
        {
            if (DisplayLayout.Bands.Count == 0)
            {
                return new List<UltraGridColumn>();
            }
            var columns = DisplayLayout.Bands[0].Columns.Where(c => !c.Hidden).ToList();
            foreach (UltraGridColumn column in columns.Where(c => c.Header.VisiblePosition > 0).OrderBy(c => c.Header.VisiblePosition).ToList())
            {
                columns.Remove(column);
                columns.Insert(Math.Min(column.Header.VisiblePosition, columns.Count), column);
            }
            return columns;
        }

        private int LineHeight => Font.Height + 6;

        private UltraGridCell HitTest(Point point, out Rectangle bounds)
        {
            bounds = Rectangle.Empty;
            var columns = VisibleColumns();
            int rowIndex = point.Y / LineHeight - 1;
            if (columns.Count == 0 || rowIndex < 0 || rowIndex >= Rows.Count)
            {
                return null;
            }
            int width = Math.Max(1, ClientSize.Width / columns.Count);
            int col = Math.Min(point.X / width, columns.Count - 1);
            bounds = new Rectangle(col * width, (rowIndex + 1) * LineHeight, width, LineHeight);
            return Rows[rowIndex].Cells[columns[col].Key];
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Focus();
            UltraGridCell cell = HitTest(e.Location, out _);
            if (cell == null)
            {
                return;
            }
            // Cells are activated and their click events raised whatever the column's
            // CellActivation, unlike Infragistics, where a Disabled cell can't be activated or
            // clicked.
            cell.Activate();
            ClickCell?.Invoke(this, new ClickCellEventArgs(cell));
            if (cell.Column.Style == ColumnStyle.Button)
            {
                ClickCellButton?.Invoke(this, new CellEventArgs(cell));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var columns = VisibleColumns();
            if (columns.Count == 0)
            {
                return;
            }
            int width = Math.Max(1, ClientSize.Width / columns.Count);
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                for (int c = 0; c < columns.Count; c++)
                {
                    var header = new Rectangle(c * width, 0, width, LineHeight);
                    e.Graphics.FillRectangle(SystemBrushes.Control, header);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, header);
                    TextRenderer.DrawText(e.Graphics, columns[c].Key, bold, header, SystemColors.ControlText, TextFormatFlags.VerticalCenter);
                }
            }
            // There is no scrolling: rows below the client height fall outside the control and
            // can't be seen or clicked, unlike Infragistics, which scrolls to them.
            for (int r = 0; r < Rows.Count; r++)
            {
                UltraGridRow row = Rows[r];
                for (int c = 0; c < columns.Count; c++)
                {
                    UltraGridCell cell = row.Cells[columns[c].Key];
                    var bounds = new Rectangle(c * width, (r + 1) * LineHeight, width, LineHeight);
                    // Only cell and row appearance colours and the active-row highlight are used;
                    // the layout and Override appearances set by the designer code don't change
                    // the drawing, unlike Infragistics.
                    Color back = cell.HasAppearance && !cell.Appearance.BackColor.IsEmpty ? cell.Appearance.BackColor
                        : row.HasAppearance && !row.Appearance.BackColor.IsEmpty ? row.Appearance.BackColor
                        : row == activeRow ? SystemColors.Highlight : BackColor;
                    Color fore = cell.HasAppearance && !cell.Appearance.ForeColor.IsEmpty ? cell.Appearance.ForeColor
                        : row.HasAppearance && !row.Appearance.ForeColor.IsEmpty ? row.Appearance.ForeColor
                        : row == activeRow ? SystemColors.HighlightText : ForeColor;
                    // Button cells are always drawn as buttons, ignoring ButtonDisplayStyle, which
                    // in Infragistics can show the button only while the mouse is over the cell.
                    if (columns[c].Style == ColumnStyle.Button)
                    {
                        ButtonRenderer.DrawButton(e.Graphics, bounds, cell.Text, Font, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
                        continue;
                    }
                    using (var brush = new SolidBrush(back))
                    {
                        e.Graphics.FillRectangle(brush, bounds);
                    }
                    e.Graphics.DrawRectangle(SystemPens.ControlLight, bounds);
                    TextRenderer.DrawText(e.Graphics, cell.Text, Font, bounds, fore, TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
