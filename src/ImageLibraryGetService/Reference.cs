/*
 * Defines the client side of the image read service. Data contracts describe image references and
 * their typed renditions, and message contracts wrap each request and response body. The client's
 * Async methods start a call over the channel and raise a Completed event with the outcome. A
 * caller subscribes to the event before calling and then reads Result, which throws if the call
 * failed or was cancelled. The by-URL, gallery and all-galleries messages declare no members.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ImageLibrarySL.ImageLibraryGetService
{
	/// <summary>
	/// One stored image: its numeric id and the renditions available for it, each with its own URL.
	/// </summary>
	[DataContract(Namespace = "http://imagelibrary.example/")]
	public class ImageReference
	{
		[DataMember]
		public int id;

		[DataMember]
		public ImageTypeReference[] ImageTypes;
	}

	/// <summary>
	/// Names one rendition of an image and the URL its bytes are fetched from; ImageCropView passes
	/// ImageUrl to Uri, so it must be absolute.
	/// </summary>
	[DataContract(Namespace = "http://imagelibrary.example/")]
	public class ImageTypeReference
	{
		[DataMember]
		public string ImageTypeName;

		[DataMember]
		public string ImageUrl;
	}

	[DataContract(Namespace = "http://imagelibrary.example/")]
	public class GetImageByIdRequestBody
	{
		[DataMember]
		public int imageID;

		public GetImageByIdRequestBody(int imageID)
		{
			this.imageID = imageID;
		}
	}

	[DataContract(Namespace = "http://imagelibrary.example/")]
	public class GetImageByIdResponseBody
	{
		[DataMember]
		public ImageReference GetImageByIdResult;
	}

	[DataContract(Namespace = "http://imagelibrary.example/")]
	public class SearchForImagesRequestBody
	{
		[DataMember]
		public string searchText;

		public SearchForImagesRequestBody(string searchText)
		{
			this.searchText = searchText;
		}
	}

	[DataContract(Namespace = "http://imagelibrary.example/")]
	public class SearchForImagesResponseBody
	{
		[DataMember]
		public ImageReference[] SearchForImagesResult;
	}

	/// <summary>
	/// With IsWrapped false, the body object goes straight into the SOAP body as an element named
	/// by MessageBodyMember, holding imageID.
	/// </summary>
	[MessageContract(IsWrapped = false)]
	public class GetImageByIdRequest
	{
		[MessageBodyMember(Name = "GetImageByIdRequest")]
		public GetImageByIdRequestBody Body;

		public GetImageByIdRequest()
		{
		}

		public GetImageByIdRequest(GetImageByIdRequestBody Body)
		{
			this.Body = Body;
		}
	}

	[MessageContract(IsWrapped = false)]
	public class GetImageByIdResponse
	{
		[MessageBodyMember(Name = "GetImageByIdResponse")]
		public GetImageByIdResponseBody Body;
	}

	[MessageContract(IsWrapped = false)]
	public class SearchForImagesRequest
	{
		[MessageBodyMember(Name = "SearchForImagesRequest")]
		public SearchForImagesRequestBody Body;

		public SearchForImagesRequest()
		{
		}

		public SearchForImagesRequest(SearchForImagesRequestBody Body)
		{
			this.Body = Body;
		}
	}

	[MessageContract(IsWrapped = false)]
	public class SearchForImagesResponse
	{
		[MessageBodyMember(Name = "SearchForImagesResponse")]
		public SearchForImagesResponseBody Body;
	}

	[MessageContract(IsWrapped = false)]
	public class GetImageByUrlRequest
	{
	}

	[MessageContract(IsWrapped = false)]
	public class GetImageByUrlResponse
	{
	}

	[MessageContract(IsWrapped = false)]
	public class GetGalleryRequest
	{
	}

	[MessageContract(IsWrapped = false)]
	public class GetGalleryResponse
	{
	}

	[MessageContract(IsWrapped = false)]
	public class GetAllGalleriesRequest
	{
	}

	[MessageContract(IsWrapped = false)]
	public class GetAllGalleriesResponse
	{
	}

	/// <summary>
	/// Wraps the results array from ClientBase.InvokeAsync; index 0 holds the response produced by
	/// the end delegate.
	/// </summary>
	public class GetImageByIdCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		public GetImageByIdCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public GetImageByIdResponse Result
		{
			get
			{
				// On failure or cancellation this throws instead of returning, so handlers should
				// check Error before reading Result.
				RaiseExceptionIfNecessary();
				return (GetImageByIdResponse)results[0];
			}
		}
	}

	public class SearchForImagesCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		public SearchForImagesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public SearchForImagesResponse Result
		{
			get
			{
				RaiseExceptionIfNecessary();
				return (SearchForImagesResponse)results[0];
			}
		}
	}

	/// <summary>
	/// Each call passes ClientBase.InvokeAsync a begin delegate that captures the request, so
	/// inValues stays null. It also passes an end delegate that packs the response into a
	/// one-element array, and a completion delegate that raises the event through the
	/// synchronization context current when the call started.
	/// </summary>
	public class imagelib_readSoapClient : ClientBase<imagelib_readSoap>
	{
		public event EventHandler<GetImageByIdCompletedEventArgs> GetImageByIdCompleted;

		public event EventHandler<SearchForImagesCompletedEventArgs> SearchForImagesCompleted;

		public void GetImageByIdAsync(GetImageByIdRequest request)
		{
			InvokeAsync(
				delegate(object[] inValues, AsyncCallback callback, object asyncState) { return Channel.BeginGetImageById(request, callback, asyncState); },
				null,
				delegate(IAsyncResult result) { return new object[] { Channel.EndGetImageById(result) }; },
				delegate(object state)
				{
					InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
					// With no handler attached the outcome is dropped, so subscribe before
					// calling; errors arrive in the event args rather than being thrown here.
					if (GetImageByIdCompleted != null) GetImageByIdCompleted(this, new GetImageByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
				},
				null);
		}

		public void SearchForImagesAsync(SearchForImagesRequest request)
		{
			InvokeAsync(
				delegate(object[] inValues, AsyncCallback callback, object asyncState) { return Channel.BeginSearchForImages(request, callback, asyncState); },
				null,
				delegate(IAsyncResult result) { return new object[] { Channel.EndSearchForImages(result) }; },
				delegate(object state)
				{
					InvokeAsyncCompletedEventArgs e = (InvokeAsyncCompletedEventArgs)state;
					if (SearchForImagesCompleted != null) SearchForImagesCompleted(this, new SearchForImagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
				},
				null);
		}
	}
}
