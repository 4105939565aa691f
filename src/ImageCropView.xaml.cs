/*
 * Shows one rendition of an image: setting CropToDisplay stores it and loads the picture from its
 * ImageUrl, which must be an absolute URI.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using ImageLibrarySL.ImageLibraryGetService;

namespace ImageLibrarySL
{
	public partial class ImageCropView : UserControl
	{
		private ImageTypeReference _cropToDisplay;

		public ImageCropView()
		{
			InitializeComponent();
		}

		public ImageTypeReference CropToDisplay
		{
			get { return _cropToDisplay; }
			set
			{
				_cropToDisplay = value;
				CropImage.Source = new BitmapImage(new Uri(value.ImageUrl));
			}
		}
	}
}
