/*
 * Code-behind for the plugin window, which also acts as the view model's update listener: after
 * each log addition it selects the last log entry and scrolls it into view.
 */
using System.Windows;
using System.Windows.Controls;

namespace Welletec.Pilot.Bim.SDK.ModelStorageSample
{
    public interface IUpdateListener
    {
        void OnLogUpdated();
    }

    public partial class PluginWindow : IUpdateListener
    {
        public PluginWindow()
        {
            InitializeComponent();
        }

        public void OnLogUpdated()
        {
            if (LogListView.Items.Count == 0)
            {
                return;
            }

            var lastItem = LogListView.Items[LogListView.Items.Count - 1];
            LogListView.SelectedItem = lastItem;
            LogListView.ScrollIntoView(lastItem);
        }
    }
}
