/*
 * Extends the Telerik grid with selection and details columns, forwarded events and page sizing
 * for a RadDomainDataSource. The single-select and details columns are added hidden in the
 * constructor and shown through SelectionMode and IsGoDetailsVisible, while the multi-select
 * column joins Columns only when multi-select mode is first set. Their row events, and the base
 * grid's selection change, are re-raised as the grid's own events with the grid as sender. Setting
 * DomainDataSource binds the rows to its DataView and starts a one-second timer, restarted on each
 * resize, whose tick fits the page size to the visible height and loads.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using solbeBex.Client.Presentation.BaseControl.Selection;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection
{
    public class jSLRadGrid : RadGridView, ISelectableGrid
    {
        private readonly GridViewSelectColumn _multiSelectColumn;
        private readonly SingleSelectColumn _singleSelectColumn;
        private readonly ShowDetailsColumn _showDetailsColumn;

        public jSLRadGrid()
        {
            // The grid declares its own SelectionChanged event, so base is needed to reach
            // RadGridView's; the handler re-raises it without the added and removed items.
            base.SelectionChanged += OnSelectionChanged;

            // Not added to Columns here; the SelectionMode setter adds it the first time
            // multi-select is chosen, so grids without multi-select never hold this column.
            _multiSelectColumn = new GridViewSelectColumn
            {
                IsVisible = false,
                IsResizable = false,
                IsReorderable = false,
                IsReadOnly = true,
                DisplayIndex = 0,
            };
            _singleSelectColumn = new SingleSelectColumn
            {
                IsVisible = false,
                IsResizable = false,
                IsReorderable = false,
                IsReadOnly = true,
            };
            _singleSelectColumn.RowSelected += RowSelectBySingleSelectColumn;
            _showDetailsColumn = new ShowDetailsColumn()
            {
                IsVisible = false,
                IsResizable = false,
                IsReorderable = false,
                IsReadOnly = true,
            };
            _showDetailsColumn.RowSelected += ShowDetailsColumnOnRowSelected;

            Columns.Add(_singleSelectColumn);
            Columns.Add(_showDetailsColumn);

            // Restarts the page-sizing timer once the grid is loaded, so a source set earlier gets
            // a page size from the loaded height.
            Loaded += (sender, args) =>
            {
                if (DomainDataSource != null)
                {
                    OnSizeChanged(this, null);
                }
            };

            GoDetailsOrSelectOnDoubleClick = true;
        }

        public bool GoDetailsOrSelectOnDoubleClick { get; set; }

        public bool IsjValidationBindingAllowed
        {
            get
            {
                // True only when all four features are off; setting false changes nothing and does
                // not turn them back on.
                return EnableColumnVirtualization == false && EnableRowVirtualization == false && IsFilteringAllowed == false && ShowGroupPanel == false;
            }
            set
            {
                if (value)
                {
                    EnableColumnVirtualization = false;
                    EnableRowVirtualization = false;
                    IsFilteringAllowed = false;
                    ShowGroupPanel = false;
                }
            }
        }

        private void ShowDetailsColumnOnRowSelected(object sender, RowSelectedEventArgs rowSelectedEventArgs)
        {
            // Re-raised as GoDetailsClick with the grid as sender and new args holding the same
            // row.
            InvokeGoDetailsClick(new RowSelectedEventArgs(rowSelectedEventArgs.RowObject));
        }

        public event EventHandler<RowSelectedEventArgs> GoDetailsClick;
        public void InvokeGoDetailsClick(RowSelectedEventArgs e)
        {
            var handler = GoDetailsClick;
            if (handler != null) handler(this, e);
        }

        public bool IsGoDetailsVisible
        {
            get { return _showDetailsColumn.IsVisible; }
            set { _showDetailsColumn.IsVisible = value; }
        }

        private void RowSelectBySingleSelectColumn(object sender, RowSelectedEventArgs e)
        {
            InvokeRowSelected(e);
        }

        private void OnSelectionChanged(object sender, SelectionChangeEventArgs selectionChangeEventArgs)
        {
            InvokeSelectionChanged();
        }

        public object[] GetSelectedRows()
        {
            // Returns a new array, so later selection changes do not alter it; empty when nothing
            // is selected.
            return SelectedItems.Cast<object>().ToArray();
        }

        public GridSelectionMode SelectionMode
        {
            get
            {
                // The single-select column wins when both selection columns are visible, which can
                // happen because the setter never hides either.
                if (_singleSelectColumn.IsVisible)
                {
                    return GridSelectionMode.ForSingleSelect;
                }
                else
                {
                    if (_multiSelectColumn.IsVisible) return GridSelectionMode.ForMultiSelect;
                }

                return GridSelectionMode.ForNoSelect;
            }

            // Modes only switch on; ForNoSelect hides nothing already shown.
            set
            {
                switch (value)
                    {
                        case GridSelectionMode.ForNoSelect:
                            break;
                        case GridSelectionMode.ForSingleSelect:
                            _singleSelectColumn.IsVisible = true;
                            base.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                            break;
                        case GridSelectionMode.ForMultiSelect:
                            _multiSelectColumn.IsVisible = true;
                            // The guard lets multi-select be set again without adding the column a
                            // second time.
                            if (!Columns.Contains(_multiSelectColumn)) Columns.Add(_multiSelectColumn);
                            base.SelectionMode = System.Windows.Controls.SelectionMode.Extended;
                            break;
                        default:
                            break;
                    }
            }
        }

        public event EventHandler SelectionChanged;
        public void InvokeSelectionChanged()
        {
            var handler = SelectionChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public event EventHandler<RowSelectedEventArgs> RowSelected;
        public void InvokeRowSelected(RowSelectedEventArgs e)
        {
            var handler = RowSelected;
            if (handler != null) handler(this, e);
        }


        public RadDomainDataSource DomainDataSource
        {
            get { return (RadDomainDataSource)GetValue(DomainDataSourceProperty); }
            set { SetValue(DomainDataSourceProperty, value); }
        }

        public static DependencyProperty DomainDataSourceProperty = DependencyProperty.Register(
            "DomainDataSource",
            typeof(RadDomainDataSource),
            typeof(jSLRadGrid),
            new PropertyMetadata(null, new PropertyChangedCallback(PropertyChangedCallback)));

        protected static void PropertyChangedCallback(DependencyObject dependencyObject,
                                                      DependencyPropertyChangedEventArgs args)
        {
            var radGrid = (jSLRadGrid)dependencyObject;

            if (args.NewValue != null)
            {
                var newDataSource = (RadDomainDataSource)args.NewValue;

                // Rows come from the source's DataView, so paging and loading on the source drive
                // what the grid shows.
                radGrid.ItemsSource = newDataSource.DataView;
                radGrid.SizeChanged += radGrid.OnSizeChanged;
                // Called directly so the first page sizing and load start without waiting for a
                // resize.
                radGrid.OnSizeChanged(radGrid, null);
            }
            else
            {
                radGrid.SizeChanged -= radGrid.OnSizeChanged;
                // A pending page sizing would tick on a null source.
                if (radGrid.timer != null) radGrid.timer.Stop();
            }
        }

        private DispatcherTimer timer;
        private void OnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            // A disabled grid starts no timer, so no load happens until OnSizeChanged runs again
            // while enabled.
            if (!IsEnabled) return;

            // Any pending timer is discarded and a new one started, so a burst of resizes within a
            // second ends in a single sizing and load, one second after the last.
            if (timer != null)
            {
                timer.Stop();
                timer.Tick -= timer_Tick;
                timer = null;
            }

            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Tick += timer_Tick;
            timer.Start();
        }

        /// <summary>
        /// If CanLoad is false, the timer keeps ticking every second until a load is possible or the
        /// source is cleared.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (DomainDataSource.CanLoad)
            {
                // With a zero height or row height no size can be derived, so PageSize and
                // AutoLoad are left as they are, though the load still runs.
                if (RowHeight != 0 && ActualHeight != 0)
                {
                    // Example: ActualHeight 410 and RowHeight 25 give 16.4 rows, truncated to 16,
                    // and a page size of 14, or 12 with the group panel shown; with
                    // AdjustRowPerPage at -5 that becomes 7 and is raised to the floor of 8.
                    var rows = ActualHeight / RowHeight;
                    var pageSize = (int)rows - 2;
                    if (ShowGroupPanel) pageSize -= 2;

                    pageSize = pageSize + AdjustRowPerPage;

                    if (pageSize < 8) pageSize = 8;

                    DomainDataSource.PageSize = pageSize;
                    DomainDataSource.AutoLoad = true;
                }

                DomainDataSource.Load();
                // Stopping after the load makes the tick one-shot once CanLoad is true; a later
                // resize creates a new timer.
                timer.Stop();
            }
        }

        private int _adjustRowPerPage;
        /// <summary>
        /// Rows added to, or with a negative value taken from, the computed page size before the
        /// minimum of 8 is applied.
        /// </summary>
        public int AdjustRowPerPage
        {
            get { return _adjustRowPerPage; }
            set { _adjustRowPerPage = value; }
        }
    }
}
