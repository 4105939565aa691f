/*
 * Checks the read client against the in-memory server: opening by ID, newest-first listing, and
 * errors for an unknown ID and an unreachable server. All tests share one host started on first
 * use. Within fails a test whose callback has not arrived after 30 seconds.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.Threading.Tasks;
using ImageLibrarySL.ImageLibraryEditService;
using ImageLibrarySL.ImageLibraryGetService;
using Xunit;

public class ServiceTests
{
	static ServiceHost host;

	// Mono reads the client configuration unsafely when clients are first made on several threads at once.
	internal static void StartServer()
	{
		// The lock lets tests running at once start only one host; making one client of each kind
		// inside it reads the client configuration once, on this thread.
		lock (typeof(ServiceTests))
			if (host == null)
			{
				host = ImageLibraryServer.Server.Start(AppDomain.CurrentDomain.BaseDirectory);
				new imagelib_editSoapClient();
				new imagelib_readSoapClient();
			}
	}

	internal static async Task<T> Within<T>(TaskCompletionSource<T> done)
	{
		// WhenAny returns whichever task ends first; if the delay wins, Assert.Same fails, so
		// Result below never blocks.
		Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(30000)));
		return done.Task.Result;
	}

	internal static Task<GetImageByIdCompletedEventArgs> GetImageById(int id, imagelib_readSoapClient client = null)
	{
		client = client ?? new imagelib_readSoapClient();
		var done = new TaskCompletionSource<GetImageByIdCompletedEventArgs>();
		// Subscribed before the call starts so a fast reply cannot be missed.
		client.GetImageByIdCompleted += (sender, e) => done.SetResult(e);
		client.GetImageByIdAsync(new GetImageByIdRequest(new GetImageByIdRequestBody(id)));
		return Within(done);
	}

	static int Store(byte[] bytes)
	{
		imagelib_editSoap edit = new imagelib_editSoapClient();
		var request = new InjectImageRequest(new InjectImageRequestBody(bytes, "a.png", true, null, null, null, 0));
		// Begin and End run on this thread, so End waits until the server returns the new ID.
		return edit.EndInjectImage(edit.BeginInjectImage(request, null, null)).Body.InjectImageResult;
	}

	[Fact]
	public async Task OpenByIdGivesTheImageWithACropAddressServingItsBytes()
	{
		StartServer();
		byte[] bytes = new byte[100000];
		new Random(1).NextBytes(bytes);
		int id = Store(bytes);

		ImageReference image = (await GetImageById(id)).Result.Body.GetImageByIdResult;

		Assert.Equal(id, image.id);
		Assert.Equal("Original", Assert.Single(image.ImageTypes).ImageTypeName);
		Assert.Equal(bytes, new WebClient().DownloadData(image.ImageTypes[0].ImageUrl));
	}

	[Fact]
	public async Task LatestListsStoredImagesNewestFirst()
	{
		StartServer();
		// The shared server may already hold images from other tests, so only the relative order
		// of these two is checked.
		int older = Store(new byte[1]), newer = Store(new byte[1]);

		var done = new TaskCompletionSource<SearchForImagesCompletedEventArgs>();
		imagelib_readSoapClient read = new imagelib_readSoapClient();
		read.SearchForImagesCompleted += (sender, e) => done.SetResult(e);
		read.SearchForImagesAsync(new SearchForImagesRequest(new SearchForImagesRequestBody(String.Empty)));

		int[] ids = Array.ConvertAll((await Within(done)).Result.Body.SearchForImagesResult, image => image.id);
		// With older 4 and newer 5, ids [5, 4, ...] puts newer at index 0 within range 0..0; if
		// older were absent the range would be 0..-2 and fail.
		Assert.InRange(Array.IndexOf(ids, newer), 0, Array.IndexOf(ids, older) - 1);
	}

	[Fact]
	public async Task UnknownIdAndMissingServerArriveAsError()
	{
		StartServer();
		// Only Error is read, because Result would throw; the server's fault message names the ID.
		Assert.Contains("999999", (await GetImageById(999999)).Error.Message);

		imagelib_readSoapClient nowhere = new imagelib_readSoapClient();
		// Start opens no endpoint on this port, so the failure comes back in Error instead of
		// being thrown.
		nowhere.Endpoint.Address = new EndpointAddress("http://localhost:8739/imagelib_read.asmx");
		Assert.NotNull((await GetImageById(1, nowhere)).Error);
	}
}
