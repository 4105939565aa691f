// Stand-in for the Infusion ribbon (Infusion.Silverlight.Controls.Ribbon): tabs whose headers can be hidden,
// holding buttons that raise ButtonClick.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Infusion.Silverlight.Controls.Ribbon
{
	public class RibbonBar : TabControl
	{
		public void SetTabVisible(string name)
		{
			SetTabVisibility(name, Visibility.Visible);
		}

		public void SetTabInvisible(string name)
		{
			SetTabVisibility(name, Visibility.Collapsed);
		}

		private void SetTabVisibility(string name, Visibility visibility)
		{
			foreach (RibbonTab tab in Items)
			{
				if (name.Equals(tab.Header))
				{
					tab.Visibility = visibility;
					if (tab.IsSelected) SelectedIndex = 0;
				}
			}
		}
	}

	public class RibbonTab : TabItem
	{
	}

	public class RibbonButton : Grid
	{
		private TextBlock label = new TextBlock() { Margin = new Thickness(8, 4, 8, 4) };

		public event MouseButtonEventHandler ButtonClick;

		public RibbonButton()
		{
			Background = new SolidColorBrush(Colors.Transparent);
			Children.Add(label);
			MouseLeftButtonUp += delegate(object sender, MouseButtonEventArgs e)
			{
				if (ButtonClick != null) ButtonClick(this, e);
			};
		}

		public string Text
		{
			get { return label.Text; }
			set { label.Text = value; }
		}
	}
}
