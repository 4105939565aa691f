/*
 * Hosts the main ribbon screen. The constructor publishes the ribbon and image host in the shared
 * AppContext, and the ribbon buttons open dialogs, list the latest images, and toggle the Image
 * tab and Silverlight host settings. The insert command hands the chosen files to a WSUploader and
 * shows an ImageUpload panel in a RadWindow. It then turns the uploader's progress reports into
 * status text, previews and a list of new image IDs. The panel is kept in uploadStatus so that the
 * progress handler can reach it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.IO;

using ImageLibrarySL.ImageLibraryGetService;
using ImageLibrarySL.ImageLibraryEditService;
using ImageLibrarySL.WSCallers;

using Infusion.Silverlight.Controls;
using Infusion.Silverlight.Controls.Ribbon;

using Blacklight.Silverlight.Controls;

using Telerik.Windows.Controls.Navigation;
using Telerik.Windows.Controls;

namespace ImageLibrarySL
{
	public partial class Page : UserControl
	{
		private StackPanel uploadHist;
		private ImageUpload uploadStatus;
		private RibbonTab rimageTab;
		
		public Page()
		{
			InitializeComponent();
			
			// Stored in AppContext.Current so other code can reach the ribbon and the image host
			// without a reference to this page.
			AppContext.Current.AppRibbon = this.RibbonCtrl;
			AppContext.Current.AppImageWinHost = this.hostImages;
			
			// The Image tab stays hidden until ShowImageTab_ButtonClick shows it.
			this.RibbonCtrl.SetTabInvisible("Image");
		}
		
		

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			Helper.DisplayOpenDialog();
		}
		
		private void RibbonButton_ButtonClick_Open(object sender, MouseButtonEventArgs e)
		{
			Helper.DisplayOpenDialog();
		}

		void read_SearchForImagesCompleted(object sender, ImageLibraryGetService.SearchForImagesCompletedEventArgs e)
		{
			if (e.Error == null)
			{
				Helper.DisplayImageList(e.Result.Body.SearchForImagesResult);
			}
			else
			{
				MessageBox.Show("There was an error searching for images: " + e.Error.Message);
			}
		}
		
		private void RibbonButton_ButtonClick_Latest(object sender, MouseButtonEventArgs e)
		{
			// Each click creates a new client with its own completion handler; this command sends
			// empty search text.
			imagelib_readSoapClient read = new imagelib_readSoapClient();
			read.SearchForImagesCompleted += new EventHandler<ImageLibraryGetService.SearchForImagesCompletedEventArgs>(read_SearchForImagesCompleted);
			read.SearchForImagesAsync(new SearchForImagesRequest(new SearchForImagesRequestBody(String.Empty)));
		}

		private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			RibbonCtrl.Width = e.NewSize.Width;
			// RibbonBottom is refreshed on every resize, so the shared state follows the ribbon's
			// current height.
			AppContext.Current.RibbonBottom = RibbonCtrl.ActualHeight;
		}

		private void RibbonButton_ButtonClick(object sender, MouseButtonEventArgs e)
		{
		}
		
		private void ButtonClick_InsertNormal(object sender, MouseButtonEventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Multiselect = true;

			if (dlg.ShowDialog() == true)
			{
				List<FileInfo> files = new List<FileInfo>();

				// dlg.Files yields FileInfo objects, which are copied into a list for the
				// uploader.
				foreach (var filename in dlg.Files)
				{
					files.Add(filename);
				}

                WSUploader upl = new WSUploader();
                upl.SourceFiles = files;

                // The handlers and uploadStatus are set before RunWorkerAsync, so the first
                // progress report finds the panel in place.
                upl.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(upl_ProgressChanged);

                uploadStatus = new ImageUpload();

                RadWindow rdw = new RadWindow() { Content = uploadStatus };
                rdw.Show();

                upl.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(upl_RunWorkerCompleted);
                upl.RunWorkerAsync();
            }
		}

        private void upl_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
                MessageBox.Show("All Image Upload Complete");
            else
                MessageBox.Show("There was an error uploading the images: " + e.Error.Message);
        }

        private void upl_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressPercentage is used as a message kind, not a percentage: 0 carries plain
            // status text in UserState, and 1 carries a WSUploaderProgressReport.
            if (e.ProgressPercentage == 0)
            {
                uploadStatus.Status.Text = e.UserState.ToString();
            }
            else if (e.ProgressPercentage == 1)
            {
                WSUploader.WSUploaderProgressReport report = e.UserState as WSUploader.WSUploaderProgressReport;
                // A negative NewImageID marks a file still being sent, and only the preview, file
                // name and "File n of m" counter are updated. Otherwise the file has received its
                // ID, and a NewFile entry is appended, for example one showing ID 42 beside its
                // preview.
                if (report.NewImageID < 0)
                {
                    System.Windows.Media.Imaging.BitmapImage bmpImg = new System.Windows.Media.Imaging.BitmapImage();
                    bmpImg.SetSource(report.imagePreview);
                    uploadStatus.PreviewImageContent.Source = bmpImg;
                    uploadStatus.PreviewFileName.Text = report.CurrentFileName;
                    uploadStatus.Status.Text = String.Format("File {0} of {1}", report.FilesDone, report.TotalFiles);
                }
                else
                {                    
                    NewFile newFileDetail = new NewFile();
                    System.Windows.Media.Imaging.BitmapImage bmpImg = new System.Windows.Media.Imaging.BitmapImage();
                    bmpImg.SetSource(report.imagePreview);

                    newFileDetail.ImagePreview.Source = bmpImg;
                    newFileDetail.FileName.Text = report.CurrentFileName;
                    newFileDetail.ImageID.Text = report.NewImageID.ToString();


                    uploadStatus.AddedFiles.Children.Add(newFileDetail);
                }
            }
        }
		
		private void HideImageTab_ButtonClick(object sender, MouseButtonEventArgs e)
		{
			RibbonCtrl.SetTabInvisible("Image");
		}

		private void ShowImageTab_ButtonClick(object sender, MouseButtonEventArgs e)
		{
			RibbonCtrl.SetTabVisible("Image");
		}

		private void ToggleFullScreen_ButtonClick(object sender, MouseButtonEventArgs e)
		{
			// Flips the plugin between full-screen and embedded display.
			Application.Current.Host.Content.IsFullScreen = !Application.Current.Host.Content.IsFullScreen;
		}
		private void ToggleRedraw_ButtonClick(object sender, MouseButtonEventArgs e)
		{
			// Diagnostic toggles on the Silverlight host: this one and the next flip redraw-region
			// highlighting and the frame rate counter.
			Application.Current.Host.Settings.EnableRedrawRegions = !Application.Current.Host.Settings.EnableRedrawRegions;
		}

		private void ToggleFramerate_ButtonClick(object sender, MouseButtonEventArgs e)
		{
			Application.Current.Host.Settings.EnableFrameRateCounter = !Application.Current.Host.Settings.EnableFrameRateCounter;
		}
				
	}
}
