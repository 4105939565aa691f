/*
 * Code-behind that only builds this control from its XAML markup.
 */
using System.Windows.Controls;

namespace ImageLibrarySL
{
	public partial class NewFile : UserControl
	{
		public NewFile()
		{
			InitializeComponent();
		}
	}
}
