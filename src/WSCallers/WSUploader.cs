/*
 * Uploads files one at a time on a background thread, sending each file's bytes to the edit
 * service. Set SourceFiles before calling RunWorkerAsync. Each file gives two progress reports. A
 * file that fails gives one error string instead, and the loop moves on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using ImageLibrarySL.ImageLibraryEditService;

namespace ImageLibrarySL.WSCallers
{
	public class WSUploader : BackgroundWorker
	{
		public List<FileInfo> SourceFiles;

		/// <summary>
		/// Sent as UserState with progress 1. NewImageID is -1 before upload and the new server ID
		/// after it; for the second of three files, FilesDone is 2 and TotalFiles 3.
		/// </summary>
		public class WSUploaderProgressReport
		{
			public int NewImageID;
			public Stream imagePreview;
			public string CurrentFileName;
			public int FilesDone;
			public int TotalFiles;
		}

		public WSUploader()
		{
			WorkerReportsProgress = true;
			DoWork += new DoWorkEventHandler(WSUploader_DoWork);
		}

		private void WSUploader_DoWork(object sender, DoWorkEventArgs e)
		{
			for (int i = 0; i < SourceFiles.Count; i++)
			{
				FileInfo file = SourceFiles[i];
				try
				{
					byte[] bytes;
					using (Stream stream = file.OpenRead())
						bytes = new BinaryReader(stream).ReadBytes((int)stream.Length);
					Report(-1, bytes, file, i);

					imagelib_editSoap client = new imagelib_editSoapClient();
					IAsyncResult result = client.BeginInjectImage(new InjectImageRequest(new InjectImageRequestBody(bytes, file.Name, true, null, null, null, 0)), null, null);
					// Blocks this worker thread until the call ends, so uploads never overlap.
					result.AsyncWaitHandle.WaitOne();
					Report(client.EndInjectImage(result).Body.InjectImageResult, bytes, file, i);
				}
				catch (Exception ex)
				{
					// Progress 0 carries a plain string, so handlers must check ProgressPercentage
					// before casting UserState.
					ReportProgress(0, file.Name + ": " + ex.Message);
				}
			}
		}

		private void Report(int newImageID, byte[] bytes, FileInfo file, int index)
		{
			WSUploaderProgressReport report = new WSUploaderProgressReport();
			report.NewImageID = newImageID;
			report.imagePreview = new MemoryStream(bytes);
			report.CurrentFileName = file.Name;
			report.FilesDone = index + 1;
			report.TotalFiles = SourceFiles.Count;
			ReportProgress(1, report);
		}
	}
}
