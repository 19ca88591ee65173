// Stand-in for Telerik's RadGridView: its columns, and DataLoading raised as a grid takes its items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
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

    /// <summary>
    /// The child grids of a hierarchy: each row's child grid shows the items of the row's ParentPropertyName.
    /// </summary>
    public class GridViewTableDefinition
    {
        public PropertyRelation Relation { get; set; }
    }

    public class PropertyRelation
    {
        public string ParentPropertyName { get; set; }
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

    /// <summary>
    /// A grid's row for one item; expanded, it holds the child grid of its grid's table definition.
    /// </summary>
    public class GridViewRow : Control
    {
        internal GridViewDataControl ChildGrid { get; private set; }

        /// <summary>
        /// The plug-in's input: the user expands the row, and its child grid takes the row item's related items,
        /// raising the parent grid's DataLoading with ParentRow set.
        /// </summary>
        internal void Expand()
        {
            var grid = (GridViewDataControl)Parent;
            GridViewTableDefinition definition = grid.ChildTableDefinitions.First();
            ChildGrid = new GridViewDataControl { ParentRow = this };
            ChildGrid.DataLoading += grid.DataLoadingHandlers;
            AddLogicalChild(ChildGrid);
            object related = DataContext.GetType().GetProperty(definition.Relation.ParentPropertyName).GetValue(DataContext, null);
            System.Windows.Application.Invoke(() => ChildGrid.ItemsSource = (IEnumerable)related);
        }

        internal override IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return new[] { ChildGrid }.Where(g => g != null); }
        }
    }

    public class GridViewDataControl : ItemsControl
    {
        public GridViewDataControl()
        {
            Columns = new Collection<GridViewDataColumn>();
            ChildTableDefinitions = new Collection<GridViewTableDefinition>();
            AutoGenerateColumns = true;
        }

        public event EventHandler<GridViewDataLoadingEventArgs> DataLoading;

        internal EventHandler<GridViewDataLoadingEventArgs> DataLoadingHandlers
        {
            get { return DataLoading; }
        }

        public Collection<GridViewDataColumn> Columns { get; private set; }
        public Collection<GridViewTableDefinition> ChildTableDefinitions { get; private set; }
        public bool AutoGenerateColumns { get; set; }
        public bool ShowGroupPanel { get; set; }

        /// <summary>
        /// The row that a child grid of a hierarchy stands under; null for a grid of its own.
        /// </summary>
        public GridViewRow ParentRow { get; internal set; }

        internal override FrameworkElement CreateContainer(object item)
        {
            return new GridViewRow { DataContext = item };
        }

        internal override void OnItemsSourceChanged(IEnumerable oldSource, IEnumerable newSource)
        {
            EventHandler<GridViewDataLoadingEventArgs> handler = DataLoading;
            if (handler != null)
                handler(this, new GridViewDataLoadingEventArgs(newSource));
            base.OnItemsSourceChanged(oldSource, newSource);
        }
    }
}
