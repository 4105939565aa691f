// Stand-in for the Silverlight Toolkit's Expander (Microsoft.Windows.Controls): a header that toggles it,
// over one content element shown only while it is expanded.
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Windows.Controls
{
	/// <summary>
	/// Unlike the Toolkit's Expander, a HeaderedContentControl, this StackPanel hides every child
	/// after its header button.
	/// </summary>
	public class Expander : StackPanel
	{
		private Button header = new Button();
		private bool isExpanded;

		public event RoutedEventHandler Expanded;
		public event RoutedEventHandler Collapsed;

		public Expander()
		{
			Children.Add(header);
			header.Click += delegate(object sender, RoutedEventArgs e) { IsExpanded = !IsExpanded; };
			Loaded += delegate(object sender, RoutedEventArgs e) { ShowContent(); };
		}

		public object Header
		{
			get { return header.Content; }
			set { header.Content = value; }
		}

		public bool IsExpanded
		{
			get { return isExpanded; }
			set
			{
				if (value == isExpanded) return;
				isExpanded = value;
				ShowContent();
				RoutedEventHandler handler = value ? Expanded : Collapsed;
				if (handler != null) handler(this, new RoutedEventArgs());
			}
		}

		private void ShowContent()
		{
			for (int i = 1; i < Children.Count; i++)
				Children[i].Visibility = isExpanded ? Visibility.Visible : Visibility.Collapsed;
		}
	}
}
