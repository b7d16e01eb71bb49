// Stand-in for the Paravit list view library (an ObjectListView), which no registry serves.
// It holds model objects and shows one row per object; each column's cell is the value of the
// property that the column's AspectName names. Only the members the program calls are here.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Paravit
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum ColumnSelectBehaviour { None, InlineMenu, Submenu, ModelDialog }

        private readonly List<object> objects = new List<object>();

        public ObjectListView()
        {
            // The designer turns VirtualMode on, so rows are built on demand from the objects.
            RetrieveVirtualItem += (sender, e) => e.Item = MakeItem(objects[e.ItemIndex]);
        }

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public bool CellEditUseWholeCell { get; set; }
        public bool HeaderUsesThemes { get; set; }
        public bool HeaderWordWrap { get; set; }
        public Color HighlightBackgroundColor { get; set; }
        public Color HighlightForegroundColor { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool UseExplorerTheme { get; set; }
        public bool UseFiltering { get; set; }

        public void AddObject(object model)
        {
            objects.Add(model);
            VirtualListSize = objects.Count;
        }

        /// <summary>
        /// Redraws the rows so that they show the objects' current values.
        /// </summary>
        public void RefreshObject(object model)
        {
            if (objects.Contains(model))
            {
                Invalidate();
            }
        }

        public int GetItemCount()
        {
            return objects.Count;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private ListViewItem MakeItem(object model)
        {
            ListViewItem item = null;
            foreach (ColumnHeader header in Columns)
            {
                OLVColumn column = header as OLVColumn;
                object value = column == null || string.IsNullOrEmpty(column.AspectName) ? null
                    : model.GetType().GetProperty(column.AspectName)?.GetValue(model, null);
                string text = value == null ? "" : value.ToString();
                if (item == null)
                {
                    item = new ListViewItem(text);
                }
                else
                {
                    item.SubItems.Add(text);
                }
            }
            return item ?? new ListViewItem("");
        }

        /// <summary>
        /// A column marked FillsFreeSpace takes the width that the other columns leave.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            int others = 0;
            OLVColumn filler = null;
            foreach (ColumnHeader header in Columns)
            {
                if (header is OLVColumn column && column.FillsFreeSpace)
                {
                    filler = column;
                }
                else
                {
                    others += header.Width;
                }
            }
            if (filler != null)
            {
                filler.Width = System.Math.Max(30, ClientSize.Width - others);
            }
        }
    }

    public class FastObjectListView : ObjectListView
    {
    }

    public class OLVColumn : ColumnHeader
    {
        /// <summary>
        /// The name of the model property whose value this column shows.
        /// </summary>
        public string AspectName { get; set; }

        public bool FillsFreeSpace { get; set; }
    }
}
