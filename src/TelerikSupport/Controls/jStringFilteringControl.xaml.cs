/*
 * Provides a grid column filter editor that filters while the user types, after a one-second
 * pause. Prepare stores the column and must run before the timer first fires, because the filter
 * methods read the column's binding path and grid. Each text change restarts a one-second timer
 * and replays the pre-search animation. When the timer fires, empty text removes this control's
 * descriptor, and any other text replaces it with a new TextFilterDescriptor. IsActive tracks
 * whether a descriptor from this control is applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace solbeBex.Client.Presentation.TelerikSupport.Controls
{
    public partial class jStringFilteringControl : UserControl, IFilteringControl
    {
        /// <summary>
        /// The descriptor this control last added, kept so it can be removed before a replacement
        /// is added or when the text is cleared; it is null until the first filter.
        /// </summary>
        TextFilterDescriptor _descriptor;
        Telerik.Windows.Controls.GridViewBoundColumnBase _column;

        public static DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(jStringFilteringControl), null);

        public jStringFilteringControl()
        {
            InitializeComponent();
        }

        public void Prepare(Telerik.Windows.Controls.GridViewBoundColumnBase column)
        {
            _column = column;
            txt.Focus();
        }

        public bool IsActive
        {
            get
            {
                return (bool)GetValue(IsActiveProperty);
            }
            set
            {
                SetValue(IsActiveProperty, value);
            }
        }

        private void text_Changed(object sender, TextChangedEventArgs e)
        {
            // Dropping the old timer merges rapid typing into one filter: with keystrokes 0.3 s
            // apart, only the tick one second after the last keystroke filters.
            if (timer != null)
            {
                timer.Stop();
                timer.Tick -= new EventHandler(timer_Tick);
                timer = null;
            }

            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();

            PreSearchAnimation.Stop();
            PreSearchAnimation.Begin();
        }

        public Storyboard PreSearchAnimation
        {
            get
            {
                return (Storyboard)Resources["PreSearchAnimation"];
            }
        }

        string Text
        {
            get
            {
                return txt.Text;
            }
        }
        bool _caseSensitive;
        public bool CaseSensitive
        {
            get { return _caseSensitive; }
            set { _caseSensitive = value; }
        }

        DispatcherTimer timer;
        void timer_Tick(object sender, EventArgs e)
        {
            PreSearchAnimation.Stop();
            // Stopping the timer makes it fire only once; otherwise it would reapply the filter
            // every second.
            timer.Stop();
            if (string.IsNullOrEmpty(Text))
            {
                RemoveFilter();
            }
            else
            {
                Filter();
            }
        }

        private void Filter()
        {
            ClearFilter();
            string memberName = _column.DataMemberBinding.Path.Path;

            // CaseSensitive is read only here, so changing it affects only the next filter pass.
            _descriptor = new TextFilterDescriptor(memberName, Text, CaseSensitive);
            this._column.DataControl.FilterDescriptors.Add(_descriptor);
            IsActive = true;
        }

        private void RemoveFilter()
        {
            ClearFilter();
            IsActive = false;
        }

        private void ClearFilter()
        {
            if (this._column.DataControl.FilterDescriptors.Contains(_descriptor))
            {
                this._column.DataControl.FilterDescriptors.Remove(_descriptor);
            }
        }
    }
}
