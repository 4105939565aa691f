/*
 * Shows one image record fetched from the read service. LoadImage starts an asynchronous lookup,
 * the completion handler assigns DisplayImage, and its setter rebuilds one tab per image type.
 * Beside the tabs, two expanders work as an accordion: expanding one collapses the other, and
 * collapsing one expands its neighbour. AdjustAccordianColumns then gives the open expander's grid
 * column all the width except 30 pixels for each other column.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using ImageLibrarySL.ImageLibraryGetService;
namespace ImageLibrarySL
{
	public partial class ImageReferenceViewer : UserControl
	{
		private ImageReference _displayImage;
		private imagelib_readSoapClient getClient;
		
		/// <summary>
		/// Display reads the record's id and ImageTypes as soon as this is set, so the value must
		/// be non-null.
		/// </summary>
		public ImageReference DisplayImage
		{
			get { return _displayImage; }
			set 
			{
				_displayImage = value;
				Display();
				
			}
		}
		
		/// <summary>
		/// Returns at once; the record arrives later in getClient_GetImageByIdCompleted, which the
		/// constructor attaches.
		/// </summary>
		public void LoadImage(int ImageID)
		{
			getClient.GetImageByIdAsync(new GetImageByIdRequest(new GetImageByIdRequestBody(ImageID)));
		}

		void getClient_GetImageByIdCompleted(object sender, GetImageByIdCompletedEventArgs e)
		{
			if (e.Error == null)
				DisplayImage = e.Result.Body.GetImageByIdResult;
			else
				MessageBox.Show("There was an error loading the image: " + e.Error.Message);
		}
		
		public void Display()
		{
			usrID.Text = "ID: " + _displayImage.id.ToString();
			
			// Old tabs are cleared first so that a second load replaces the tabs instead of adding
			// to them.
			TypeTabs.Items.Clear();
			foreach (ImageTypeReference t in _displayImage.ImageTypes)
			{
				ImageCropView crop = new ImageCropView();
				crop.CropToDisplay = t;

				TabItem ti = new TabItem();

				ti.Content = crop;
				ti.Header = t.ImageTypeName;
				TypeTabs.Items.Add(ti);
			}

			AdjustAccordianColumns();
		}
		
		
		
		public ImageReferenceViewer()
		{
			InitializeComponent();
			getClient = new imagelib_readSoapClient();
			getClient.GetImageByIdCompleted += new EventHandler<GetImageByIdCompletedEventArgs>(getClient_GetImageByIdCompleted);
		}

		private void CropViewToggle_Checked(object sender, System.Windows.RoutedEventArgs e)
		{
			
		}

		private void MetadataViewToggle_Checked(object sender, System.Windows.RoutedEventArgs e)
		{
			
		}
		
		List<Microsoft.Windows.Controls.Expander> expanders = new List<Microsoft.Windows.Controls.Expander>();
		/// <summary>
		/// Example: with LayoutRoot 600 wide and 2 columns, the open column gets 600 - 30 * 1 = 570
		/// and the other gets 30. If no expander is open, widths are left unchanged; this includes
		/// calls made before UserControl_Loaded fills the list.
		/// </summary>
		private void AdjustAccordianColumns()
		{
			if (AccordianPanel == null) return;
			
			int displayedcolumns = AccordianPanel.ColumnDefinitions.Count;
			
			int normalwidth = 30;
			double maximizedwidth = LayoutRoot.ActualWidth - (normalwidth * (displayedcolumns - 1));

			int maximizedColumnIndex = -1;

			foreach(Microsoft.Windows.Controls.Expander ex in expanders)
			{
				if (ex.IsExpanded)
				{
					// The expander's Grid.Column picks which ColumnDefinition is widened.
					maximizedColumnIndex = (int)ex.GetValue(Grid.ColumnProperty);
					break;
				}
			}
			
			if (maximizedColumnIndex < 0) return;
			
			ColumnDefinition colMax = AccordianPanel.ColumnDefinitions[maximizedColumnIndex];

			foreach (ColumnDefinition col in AccordianPanel.ColumnDefinitions)
			{

				if (col == colMax)
					col.Width = new GridLength(maximizedwidth);
				else
					col.Width = new GridLength(normalwidth);
			}
			
		}

		private void Accordion_Expanded(object sender, RoutedEventArgs e)
		{

			foreach (Microsoft.Windows.Controls.Expander ex in expanders)
			{
				if (ex != sender)
				{
					ex.IsExpanded = false;

				}
			}

			AdjustAccordianColumns();
			

			
			
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			expanders.Add(CropExpander);
			expanders.Add(MetadataExpander);
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			
			AdjustAccordianColumns();

		}


		private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			AccordianPanel.Width = this.Width;
			AdjustAccordianColumns();
		}

		private void Expander_Collapsed(object sender, RoutedEventArgs e)
		{
			// With two expanders, collapsing index 0 opens index 1, and collapsing the last one
			// opens the one before it, so a collapse re-opens the other panel.
			int index = expanders.IndexOf(sender as Microsoft.Windows.Controls.Expander);
			
			int maxindex = expanders.Count-1;
			int maximizeindex = 0;
			if (index == maxindex) maximizeindex = index - 1;
			else maximizeindex = index + 1;

			expanders[maximizeindex].IsExpanded = true;
		}
		
		
		
	}
}
