/*
 * Code-behind that only loads the control's layout from XAML.
 */
using System.Windows.Controls;

namespace ImageLibrarySL
{
	public partial class ImageUpload : UserControl
	{
		public ImageUpload()
		{
			InitializeComponent();
		}
	}
}
