// Stand-in for the image library's SOAP server: keeps injected images in memory, cuts no crops (each image
// has one type, "Original", the stored bytes) and serves those bytes and the Silverlight build output.
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using ImageLibrarySL.ImageLibraryEditService;
using ImageLibrarySL.ImageLibraryGetService;

namespace ImageLibraryServer
{
	[ServiceContract(Namespace = "http://imagelibrary.example/")]
	public interface IRead
	{
		[OperationContract(Action = "http://imagelibrary.example/GetImageById")]
		GetImageByIdResponse GetImageById(GetImageByIdRequest request);

		[OperationContract(Action = "http://imagelibrary.example/SearchForImages")]
		SearchForImagesResponse SearchForImages(SearchForImagesRequest request);
	}

	[ServiceContract(Namespace = "http://api.imagelibrary.example/")]
	public interface IEdit
	{
		[OperationContract(Action = "http://api.imagelibrary.example/InjectImage")]
		InjectImageResponse InjectImage(InjectImageRequest request);
	}

	[ServiceContract]
	public interface IFiles
	{
		[OperationContract, WebGet(UriTemplate = "images/{id}")]
		Stream Image(string id);

		[OperationContract, WebGet(UriTemplate = "{file}")]
		Stream File(string file);
	}

	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
	public class Server : IRead, IEdit, IFiles
	{
		const string Address = "http://localhost:8731/";
		List<InjectImageRequestBody> images = new List<InjectImageRequestBody>();
		string folder;

		public static void Main(string[] args)
		{
			ServiceHost host = Start(args.Length > 0 ? args[0] : ".");
			Console.WriteLine("Listening on " + Address);
			Console.ReadLine();
			host.Close();
		}

		public static ServiceHost Start(string folder)
		{
			ServiceHost host = new ServiceHost(new Server { folder = folder }, new Uri(Address));
			host.AddServiceEndpoint(typeof(IRead), Soap(), "imagelib_read.asmx");
			host.AddServiceEndpoint(typeof(IEdit), Soap(), "imagelib_edit.asmx");
			host.AddServiceEndpoint(typeof(IFiles), new WebHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, "").Behaviors.Add(new WebHttpBehavior());
			host.Open();
			return host;
		}

		// One binding each: endpoints sharing a binding are not told apart here.
		static BasicHttpBinding Soap()
		{
			BasicHttpBinding soap = new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact, MaxReceivedMessageSize = int.MaxValue };
			soap.ReaderQuotas.MaxArrayLength = int.MaxValue;
			return soap;
		}

		public GetImageByIdResponse GetImageById(GetImageByIdRequest request)
		{
			int id = request.Body.imageID;
			if (id < 1 || id > images.Count)
				throw new FaultException("No image with ID " + id);
			return new GetImageByIdResponse { Body = new GetImageByIdResponseBody { GetImageByIdResult = Reference(id) } };
		}

		public SearchForImagesResponse SearchForImages(SearchForImagesRequest request)
		{
			string text = (request.Body.searchText ?? "").ToLowerInvariant();
			List<ImageReference> found = new List<ImageReference>();
			for (int id = images.Count; id > 0; id--)
			{
				InjectImageRequestBody image = images[id - 1];
				if ((image.imageName + "\n" + image.Title + "\n" + image.Caption).ToLowerInvariant().Contains(text))
					found.Add(Reference(id));
			}
			return new SearchForImagesResponse { Body = new SearchForImagesResponseBody { SearchForImagesResult = found.ToArray() } };
		}

		public InjectImageResponse InjectImage(InjectImageRequest request)
		{
			images.Add(request.Body);
			return new InjectImageResponse { Body = new InjectImageResponseBody(images.Count) };
		}

		public Stream Image(string id)
		{
			return new MemoryStream(images[int.Parse(id) - 1].sourceImage);
		}

		public Stream File(string file)
		{
			WebOperationContext.Current.OutgoingResponse.ContentType = file.EndsWith(".xap") ? "application/x-silverlight-app" : "text/html";
			return System.IO.File.OpenRead(Path.Combine(folder, file));
		}

		ImageReference Reference(int id)
		{
			return new ImageReference { id = id, ImageTypes = new[] { new ImageTypeReference { ImageTypeName = "Original", ImageUrl = Address + "images/" + id } } };
		}
	}
}
