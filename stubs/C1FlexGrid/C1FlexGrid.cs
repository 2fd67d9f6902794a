// Stand-in for ComponentOne's C1.Win.C1FlexGrid (the C1FlexGrid grid control): only the members the
// CWBB screens use. A hosted DataGridView in virtual mode draws and edits; the cells live here, or in
// the bound DataTable. Row 0 is the fixed caption row; the first Cols.Fixed columns are fixed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;

namespace C1.Win.C1FlexGrid
{
    public enum SelectionModeEnum { Default, Row, RowRange, ListBox }
    public enum TextAlignEnum { GeneralCenter, LeftCenter, CenterCenter, RightCenter }
    public enum AllowSortingEnum { None }
    [Flags] public enum TreeStyleFlags { None = 0, Lines = 1, Symbols = 2, Leaf = 4 }
    [Flags] public enum FileFlags { None = 0, IncludeFixedCells = 1 }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    public class CellStyle
    {
        readonly C1FlexGrid g;
        Color fore;
        TextAlignEnum align;
        internal CellStyle(C1FlexGrid g) { this.g = g; }
        public Color ForeColor { get { return fore; } set { fore = value; g.view.Invalidate(); } }
        public TextAlignEnum TextAlign { get { return align; } set { align = value; g.view.Invalidate(); } }
    }

    public class CellStyleCollection
    {
        readonly C1FlexGrid g;
        readonly Dictionary<string, CellStyle> map = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);
        internal CellStyleCollection(C1FlexGrid g) { this.g = g; Normal = Add("Normal"); }
        public CellStyle Normal { get; private set; }
        public CellStyle Add(string name) { return map[name] = new CellStyle(g); }
        public CellStyle this[string name] { get { CellStyle s; map.TryGetValue(name, out s); return s; } }
    }

    public class GridTree
    {
        readonly C1FlexGrid g;
        int col = -1;
        internal GridTree(C1FlexGrid g) { this.g = g; }
        public int Column { get { return col; } set { col = value; g.view.Invalidate(); } }
        /// <summary>
        /// Style and LineColor are only stored and nothing reads them. The only tree display here
        /// is indenting the Tree.Column text by four spaces per node level, whereas the library
        /// draws outline lines and expand/collapse symbols as these settings choose.
        /// </summary>
        public TreeStyleFlags Style { get; set; }
        public Color LineColor { get; set; }
    }

    public class Node
    {
        readonly Row row;
        int level;
        internal Node(Row row) { this.row = row; }
        public int Level { get { return level; } set { level = value; row.Redraw(); } }
    }

    public class Row
    {
        readonly C1FlexGrid g;
        internal readonly int Index;
        internal DataRow Data;
        object[] cells = new object[0];
        Node node;
        CellStyle style;
        internal Row(C1FlexGrid g, int index) { this.g = g; Index = index; }

        public object this[int col]
        {
            get
            {
                if (Index == 0) return g.cols[col].Caption;
                if (Data != null && col >= g.fixedCols) return Data[col - g.fixedCols];
                return col < cells.Length ? cells[col] : null;
            }
            set
            {
                if (Index == 0) { g.cols[col].Caption = value == null ? "" : value.ToString(); return; }
                if (Data != null && col >= g.fixedCols)
                {
                    DataColumn dc = Data.Table.Columns[col - g.fixedCols];
                    Data[dc] = value == null || (value as string == "" && dc.DataType != typeof(string)) ? DBNull.Value : value;
                }
                else
                {
                    if (col >= cells.Length) Array.Resize(ref cells, Math.Max(col + 1, g.cols.Count));
                    cells[col] = value;
                }
                Redraw();
            }
        }

        public object this[string colName]
        {
            get { return this[g.Cols[colName].Index]; }
            set { this[g.Cols[colName].Index] = value; }
        }

        public bool IsNode { get; set; }
        public Node Node { get { return node ?? (node = new Node(this)); } }
        internal int Level { get { return IsNode && node != null ? node.Level : 0; } }
        public CellStyle Style { get { return style; } set { style = value; Redraw(); } }

        internal void Redraw()
        {
            if (Index > 0 && Index <= g.view.RowCount) g.view.InvalidateRow(Index - 1);
        }
    }

    public class Column
    {
        readonly C1FlexGrid g;
        internal readonly int Index;
        string caption = "";
        bool visible = true, allowEditing = true;
        int width = -1;
        Type dataType;
        TextAlignEnum align, alignFixed;

        internal Column(C1FlexGrid g, int index, string name, Type type)
        {
            this.g = g; Index = index; Name = name; dataType = type;
            if (name != null) caption = name;
        }

        internal string Name { get; private set; }
        DataGridViewColumn V { get { return Index < g.view.Columns.Count ? g.view.Columns[Index] : null; } }
        internal bool IsBool { get { return dataType == typeof(bool); } }
        internal bool ReadOnly { get { return !(g.AllowEditing && allowEditing) || Index < g.fixedCols; } }

        public string Caption { get { return caption; } set { caption = value; if (V != null) V.HeaderText = value; } }
        public bool Visible { get { return visible; } set { visible = value; if (V != null) V.Visible = value; } }
        public int Width { get { return width; } set { width = value; if (V != null && value > 0) V.Width = value; } }
        public bool AllowEditing { get { return allowEditing; } set { allowEditing = value; if (V != null) V.ReadOnly = ReadOnly || IsBool; } }
        public TextAlignEnum TextAlign { get { return align; } set { align = value; g.view.Invalidate(); } }
        public TextAlignEnum TextAlignFixed
        {
            get { return alignFixed; }
            set { alignFixed = value; if (V != null) V.HeaderCell.Style.Alignment = C1FlexGrid.Align(value, null); }
        }

        public Type DataType
        {
            get { return dataType; }
            set
            {
                bool was = IsBool;
                dataType = value;
                if (was != IsBool && V != null) { g.view.Columns.RemoveAt(Index); g.view.Columns.Insert(Index, NewViewColumn()); }
            }
        }

        internal DataGridViewColumn NewViewColumn()
        {
            DataGridViewColumn v = IsBool ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
            v.HeaderText = caption;
            v.Visible = visible;
            if (width > 0) v.Width = width;
            v.ReadOnly = ReadOnly || IsBool;
            v.SortMode = DataGridViewColumnSortMode.NotSortable;
            v.HeaderCell.Style.Alignment = C1FlexGrid.Align(alignFixed, null);
            if (Index < g.fixedCols) { v.Frozen = true; v.DefaultCellStyle.BackColor = SystemColors.Control; }
            return v;
        }

        internal void WidthFromView() { if (V != null) width = V.Width; }
    }

    public class RowCollection
    {
        readonly C1FlexGrid g;
        internal RowCollection(C1FlexGrid g) { this.g = g; }
        public int Count
        {
            get { return g.rows.Count; }
            set
            {
                if (value < g.rows.Count) g.rows.RemoveRange(value, g.rows.Count - value);
                while (g.rows.Count < value) g.rows.Add(new Row(g, g.rows.Count));
                g.SyncRows();
            }
        }
        public int DefaultSize { get { return g.view.RowTemplate.Height; } set { g.view.RowTemplate.Height = value; } }
        public Row this[int index] { get { return g.rows[index]; } }
        public Row Add() { Count++; return g.rows[g.rows.Count - 1]; }
    }

    public class ColumnCollection
    {
        readonly C1FlexGrid g;
        internal ColumnCollection(C1FlexGrid g) { this.g = g; }
        public int Count
        {
            get { return g.cols.Count; }
            set
            {
                if (value < g.cols.Count) g.cols.RemoveRange(value, g.cols.Count - value);
                while (g.cols.Count < value) g.cols.Add(new Column(g, g.cols.Count, null, null));
                g.Rebuild();
            }
        }
        public int Fixed { get { return g.fixedCols; } set { g.fixedCols = value; g.Bind(); } }
        public Column this[int index] { get { return g.cols[index]; } }
        public Column this[string name]
        {
            get { return g.cols.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    public class C1FlexGrid : Control, ISupportInitialize
    {
        internal readonly DataGridView view = new DataGridView();
        internal readonly List<Row> rows = new List<Row>();
        internal readonly List<Column> cols = new List<Column>();
        internal int fixedCols = 1;
        DataTable table;
        bool allowEditing = true;
        SelectionModeEnum selectionMode;
        int anchor = -1;

        public C1FlexGrid()
        {
            Styles = new CellStyleCollection(this);
            Tree = new GridTree(this);
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            view.Dock = DockStyle.Fill;
            view.VirtualMode = true;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.RowHeadersVisible = false;
            view.CellValueNeeded += (s, e) => e.Value = ViewValue(e.RowIndex + 1, e.ColumnIndex);
            view.CellValuePushed += OnCellValuePushed;
            view.CellFormatting += OnCellFormatting;
            view.CellMouseClick += OnCellMouseClick;
            view.CellMouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Left && (ModifierKeys & Keys.Shift) == 0) anchor = e.RowIndex;
            };
            view.CellMouseMove += OnCellMouseMove;
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.MouseUp += (s, e) => OnMouseUp(e);
            Controls.Add(view);
            Rows.Count = 50;
            ColumnInfo = "10,1,0,0,0,0,Columns:";
        }

        public RowCollection Rows { get; private set; }
        public ColumnCollection Cols { get; private set; }
        public CellStyleCollection Styles { get; private set; }
        public GridTree Tree { get; private set; }
        /// <summary>
        /// AllowSorting is only stored and nothing reads it: every hosted column is created with
        /// sorting turned off, so clicking a header never sorts, whatever value is set. In the
        /// library, values other than None let header clicks sort the grid.
        /// </summary>
        public AllowSortingEnum AllowSorting { get; set; }
        public event RowColEventHandler AfterEdit;

        public object this[int row, int col]
        {
            get { return rows[row][col]; }
            set { rows[row][col] = value; }
        }

        public string ColumnInfo
        {
            // Only the column count and the fixed-column count round-trip here. The getter writes
            // zeros and an empty Columns: list, and the setter reads just the first two fields.
            // The library's ColumnInfo string also carries each column's settings after Columns:.
            get { return cols.Count + "," + fixedCols + ",0,0,0,0,Columns:"; }
            set
            {
                string[] p = value.Split(',');
                fixedCols = int.Parse(p[1]);
                Cols.Count = int.Parse(p[0]);
            }
        }

        public object DataSource
        {
            get { return table; }
            set { table = value as DataTable; Bind(); }
        }

        public bool AllowEditing
        {
            get { return allowEditing; }
            set { allowEditing = value; foreach (Column c in cols) c.AllowEditing = c.AllowEditing; }
        }

        public SelectionModeEnum SelectionMode
        {
            get { return selectionMode; }
            set
            {
                selectionMode = value;
                view.SelectionMode = value == SelectionModeEnum.Default ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                view.MultiSelect = value != SelectionModeEnum.Row;
            }
        }

        public int Row
        {
            get { return Selected()[0]; }
            set
            {
                view.ClearSelection();
                if (value < 1 || value >= rows.Count) return;
                foreach (DataGridViewColumn c in view.Columns)
                    if (c.Visible) { view.CurrentCell = view[c.Index, value - 1]; break; }
                view.Rows[value - 1].Selected = true;
            }
        }

        public int RowSel { get { return Selected()[1]; } }

        public void BeginInit() { }
        public void EndInit() { }

        public void AutoSizeRows() { view.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells); }

        public void AutoSizeCols()
        {
            view.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            foreach (Column c in cols) c.WidthFromView();
        }

        public void SaveExcel(string fileName, string sheetName, FileFlags flags)
        {
            bool withFixed = (flags & FileFlags.IncludeFixedCells) != 0;
            HSSFWorkbook book = new HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet(sheetName);
            int y = 0;
            for (int r = withFixed ? 0 : 1; r < rows.Count; r++)
            {
                NPOI.SS.UserModel.IRow xr = sheet.CreateRow(y++);
                int x = 0;
                for (int c = 0; c < cols.Count; c++)
                {
                    if (!cols[c].Visible || (!withFixed && c < fixedCols)) continue;
                    NPOI.SS.UserModel.ICell cell = xr.CreateCell(x++);
                    object v = rows[r][c];
                    if (v == null || v is DBNull) continue;
                    if (v is bool) cell.SetCellValue((bool)v);
                    else if (v is DateTime) cell.SetCellValue(v.ToString());
                    else if (v is IConvertible && IsNumber(v.GetType())) cell.SetCellValue(Convert.ToDouble(v));
                    else cell.SetCellValue(v.ToString());
                }
            }
            using (FileStream fs = File.Create(fileName)) book.Write(fs);
        }

        protected override void OnContextMenuChanged(EventArgs e)
        {
            view.ContextMenu = ContextMenu;
            base.OnContextMenuChanged(e);
        }

        internal void Bind()
        {
            if (table == null) { Rebuild(); return; }
            cols.Clear();
            for (int i = 0; i < fixedCols; i++) cols.Add(new Column(this, i, null, null));
            foreach (DataColumn dc in table.Columns) cols.Add(new Column(this, cols.Count, dc.ColumnName, dc.DataType));
            rows.Clear();
            rows.Add(new Row(this, 0));
            foreach (DataRow dr in table.Rows) rows.Add(new Row(this, rows.Count) { Data = dr });
            Rebuild();
        }

        internal void Rebuild()
        {
            view.RowCount = 0;
            view.Columns.Clear();
            foreach (Column c in cols) view.Columns.Add(c.NewViewColumn());
            SyncRows();
        }

        internal void SyncRows()
        {
            if (view.ColumnCount > 0) view.RowCount = rows.Count - 1;
        }

        int[] Selected()
        {
            int lo = int.MaxValue, hi = -1;
            foreach (DataGridViewCell c in view.SelectedCells) { lo = Math.Min(lo, c.RowIndex); hi = Math.Max(hi, c.RowIndex); }
            if (hi < 0 && view.CurrentCell != null) lo = hi = view.CurrentCell.RowIndex;
            return hi < 0 ? new[] { -1, -1 } : new[] { lo + 1, hi + 1 };
        }

        object ViewValue(int r, int c)
        {
            object v = rows[r][c];
            if (!cols[c].IsBool) return v;
            if (v is bool) return v;
            string s = v == null ? "" : v.ToString();
            bool b;
            double d;
            return bool.TryParse(s, out b) ? b : double.TryParse(s, out d) && d != 0;
        }

        void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            Edit(e.RowIndex + 1, e.ColumnIndex, e.Value is DBNull || e.Value as string == "" ? null : e.Value);
        }

        // Tick boxes are toggled here: the hosted view's own check box editing is unreliable on Mono.
        void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex >= 0
                && cols[e.ColumnIndex].IsBool && !cols[e.ColumnIndex].ReadOnly)
                Edit(e.RowIndex + 1, e.ColumnIndex, !(bool)ViewValue(e.RowIndex + 1, e.ColumnIndex));
        }

        // Dragging selects the range of rows from where the drag began (the hosted view does not on Mono).
        void OnCellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || anchor < 0 || e.RowIndex < 0 || !view.MultiSelect
                || view.SelectionMode != DataGridViewSelectionMode.FullRowSelect) return;
            for (int i = 0; i < view.RowCount; i++)
            {
                bool sel = i >= Math.Min(anchor, e.RowIndex) && i <= Math.Max(anchor, e.RowIndex);
                if (view.Rows[i].Selected != sel) view.Rows[i].Selected = sel;
            }
        }

        void Edit(int r, int c, object v)
        {
            try { rows[r][c] = v; }
            catch (Exception) { return; }
            if (AfterEdit != null) AfterEdit(this, new RowColEventArgs(r, c));
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            Row row = rows[e.RowIndex + 1];
            Column col = cols[e.ColumnIndex];
            TextAlignEnum a = col.TextAlign != TextAlignEnum.GeneralCenter ? col.TextAlign : Styles.Normal.TextAlign;
            e.CellStyle.Alignment = Align(a, col.DataType);
            if (row.Style != null && !row.Style.ForeColor.IsEmpty) e.CellStyle.ForeColor = row.Style.ForeColor;
            if (e.ColumnIndex == Tree.Column && row.Level > 0 && e.Value != null)
            {
                e.Value = new string(' ', 4 * row.Level) + e.Value;
                e.FormattingApplied = true;
            }
        }

        internal static DataGridViewContentAlignment Align(TextAlignEnum a, Type t)
        {
            if (a == TextAlignEnum.GeneralCenter)
                return t == typeof(bool) ? DataGridViewContentAlignment.MiddleCenter
                    : IsNumber(t) ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            return a == TextAlignEnum.LeftCenter ? DataGridViewContentAlignment.MiddleLeft
                : a == TextAlignEnum.CenterCenter ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight;
        }

        static bool IsNumber(Type t)
        {
            return t != null && t != typeof(bool) && t != typeof(char) && (t.IsPrimitive || t == typeof(decimal));
        }
    }
}
