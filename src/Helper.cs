/*
 * Shows image windows in the shared host, so AppContext.Current.AppImageWinHost must be set before
 * either method runs. DisplayOpenDialog opens a popup with a prompt, an ID box and an Open button.
 * A whole-number ID adds a viewer that loads that image, then closes the popup. DisplayImageList
 * replaces every window in the host with one viewer per given reference.
 */
using System.Windows;
using System.Windows.Controls;
using ImageLibrarySL.ImageLibraryGetService;
using Telerik.Windows.Controls.Navigation;

namespace ImageLibrarySL
{
	public static class Helper
	{
		public static void DisplayOpenDialog()
		{
			TextBlock prompt = new TextBlock() { Text = "Image ID:" };
			TextBox idBox = new TextBox();
			Button open = new Button() { Content = "Open" };
			StackPanel panel = new StackPanel();
			panel.Children.Add(prompt);
			panel.Children.Add(idBox);
			panel.Children.Add(open);
			RadWindow window = new RadWindow() { Content = panel };

			open.Click += delegate(object sender, RoutedEventArgs e)
			{
				int id;
				if (int.TryParse(idBox.Text, out id))
				{
					ImageReferenceViewer viewer = new ImageReferenceViewer();
					AppContext.Current.AppImageWinHost.Children.Add(viewer);
					viewer.LoadImage(id);
					window.Close();
				}
				else
				{
					// Text that does not parse, including empty text, leaves the popup open and
					// only changes the prompt.
					prompt.Text = "The image ID must be a whole number:";
				}
			};
			window.Show();
		}

		public static void DisplayImageList(ImageReference[] images)
		{
			AppContext.Current.AppImageWinHost.Children.Clear();
			foreach (ImageReference image in images)
			{
				ImageReferenceViewer viewer = new ImageReferenceViewer();
				AppContext.Current.AppImageWinHost.Children.Add(viewer);
				viewer.DisplayImage = image;
			}
		}
	}
}
