/*
 * Holds one shared instance whose public fields give other code the ribbon, the host of image
 * windows and RibbonBottom.
 */
using Blacklight.Silverlight.Controls;
using Infusion.Silverlight.Controls.Ribbon;

namespace ImageLibrarySL
{
	public class AppContext
	{
		private static AppContext current = new AppContext();

		public static AppContext Current
		{
			get { return current; }
		}

		public RibbonBar AppRibbon;
		public DragDockPanelHost AppImageWinHost;
		public double RibbonBottom;
	}
}
