// Stand-in for the commercial DevExpress WinForms tab pane (DevExpress.XtraBars.Navigation): a TabControl.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation
{
    public class NavigationPageBase : TabPage { public string Caption { get => Text; set => Text = value; } }
    public class TabNavigationPage : NavigationPageBase { }
    public class TabPane : TabControl, ISupportInitialize
    {
        /// <summary>
        /// Pages added here show no tab; DevExpress shows every page in Pages.
        /// </summary>
        public List<NavigationPageBase> Pages { get; } = new List<NavigationPageBase>();
        public NavigationPageBase SelectedPage { get => SelectedTab as NavigationPageBase; set => SelectedTab = value; }
        public int SelectedPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public Size RegularSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
