/*
 * Code-behind for a WPF user control; its constructor only calls InitializeComponent to load the
 * content declared in the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample
{
    /// <summary>
    /// Interaction logic for BottomTabControl.xaml
    /// </summary>
    public partial class BottomTabControl : UserControl
    {
        public BottomTabControl()
        {
            InitializeComponent();
        }
    }
}
