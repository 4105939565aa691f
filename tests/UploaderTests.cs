/*
 * Runs WSUploader against the shared in-memory server over three files, the middle one missing. It
 * checks that ProgressChanged delivers one error naming the missing file and two reports for each
 * other file. Each uploaded file is then fetched back by its new ID and compared byte for byte.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ImageLibrarySL.WSCallers;
using Xunit;

public class UploaderTests
{
	[Fact]
	public async Task UploadsEachFileAndReportsTheOneThatFails()
	{
		ServiceTests.StartServer();
		string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		string[] names = { "small.png", "missing.png", "big.png" };
		byte[][] contents = { new byte[] { 1, 2, 3 }, null, new byte[100000] };
		new Random(2).NextBytes(contents[2]);
		File.WriteAllBytes(Path.Combine(folder, names[0]), contents[0]);
		File.WriteAllBytes(Path.Combine(folder, names[2]), contents[2]);

		var reports = new ConcurrentQueue<ProgressChangedEventArgs>();
		var done = new TaskCompletionSource<RunWorkerCompletedEventArgs>();
		WSUploader upl = new WSUploader();
		upl.SourceFiles = names.Select(name => new FileInfo(Path.Combine(folder, name))).ToList();
		upl.ProgressChanged += (sender, e) => reports.Enqueue(e);
		upl.RunWorkerCompleted += (sender, e) => done.SetResult(e);
		upl.RunWorkerAsync();

		Assert.Null((await ServiceTests.Within(done)).Error);
		// ProgressChanged callbacks can still be pending after RunWorkerCompleted, so this polls
		// for up to ten seconds until all five reports are queued.
		for (int wait = 0; wait < 100 && reports.Count < 5; wait++)
			await Task.Delay(100);
		Assert.Equal(5, reports.Count);
		Assert.Contains(names[1], (string)Assert.Single(reports, r => r.ProgressPercentage == 0).UserState);
		foreach (int i in new[] { 0, 2 })
		{
			var mine = reports.Select(r => r.UserState as WSUploader.WSUploaderProgressReport).Where(p => p != null && p.CurrentFileName == names[i]).ToList();
			Assert.Equal(2, mine.Count);
			// FilesDone is the file's position plus one and TotalFiles counts the missing file
			// too, so big.png gives 3 of 3.
			Assert.All(mine, p => Assert.Equal(new[] { i + 1, 3 }, new[] { p.FilesDone, p.TotalFiles }));
			Assert.All(mine, p => Assert.Equal(contents[i], ((MemoryStream)p.imagePreview).ToArray()));
			Assert.Contains(mine, p => p.NewImageID == -1);
			int id = Assert.Single(mine, p => p.NewImageID > 0).NewImageID;
			var image = (await ServiceTests.GetImageById(id)).Result.Body.GetImageByIdResult;
			Assert.Equal(contents[i], new WebClient().DownloadData(image.ImageTypes[0].ImageUrl));
		}
	}
}
