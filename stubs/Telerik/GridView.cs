// Stand-in for Telerik's RadGridView: its columns, and DataLoading raised as a grid takes its items.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class GridViewDataColumn
    {
        public object Header { get; set; }
        public Binding DataMemberBinding { get; set; }
    }

    public class RadGridView : GridViewDataControl
    {
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewDataLoadingEventArgs : EventArgs
    {
        internal GridViewDataLoadingEventArgs(object itemsSource)
        {
            ItemsSource = itemsSource;
        }

        public object ItemsSource { get; private set; }
    }

    public class GridViewRow : Control
    {
    }

    public class GridViewDataControl : ItemsControl
    {
        public GridViewDataControl()
        {
            Columns = new Collection<GridViewDataColumn>();
            AutoGenerateColumns = true;
        }

        public event EventHandler<GridViewDataLoadingEventArgs> DataLoading;

        public Collection<GridViewDataColumn> Columns { get; private set; }
        public bool AutoGenerateColumns { get; set; }
        public bool ShowGroupPanel { get; set; }

        /// <summary>
        /// The row that a child grid of a hierarchy stands under; null for a grid of its own.
        /// </summary>
        public GridViewRow ParentRow { get; internal set; }

        internal override void OnItemsSourceChanged(IEnumerable oldSource, IEnumerable newSource)
        {
            EventHandler<GridViewDataLoadingEventArgs> handler = DataLoading;
            if (handler != null)
                handler(this, new GridViewDataLoadingEventArgs(newSource));
            base.OnItemsSourceChanged(oldSource, newSource);
        }
    }
}
