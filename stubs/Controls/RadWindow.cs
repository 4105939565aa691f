// Stand-in for Telerik's RadWindow (Telerik.Windows.Controls.Navigation): shows its content over the page,
// with a button that closes it.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Telerik.Windows.Controls.Navigation
{
	public class RadWindow
	{
		private Popup popup = new Popup() { HorizontalOffset = 40, VerticalOffset = 40 };

		public UIElement Content;

		public void Show()
		{
			Button close = new Button() { Content = "Close", HorizontalAlignment = HorizontalAlignment.Right };
			close.Click += delegate(object sender, RoutedEventArgs e) { Close(); };
			StackPanel frame = new StackPanel() { Background = new SolidColorBrush(Colors.LightGray) };
			frame.Children.Add(close);
			frame.Children.Add(Content);
			popup.Child = frame;
			popup.IsOpen = true;
		}

		public void Close()
		{
			popup.IsOpen = false;
		}
	}
}
