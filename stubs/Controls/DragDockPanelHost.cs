// Stand-in for Blacklight's host for image windows (Blacklight.Silverlight.Controls): stacks them.
using System.Windows.Controls;

namespace Blacklight.Silverlight.Controls
{
	public class DragDockPanelHost : StackPanel
	{
	}
}
