using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ImageLibrarySL.ImageLibraryEditService
{
	[DataContract(Namespace = "http://api.imagelibrary.example/")]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[DebuggerStepThrough]
	public class InjectImageRequestBody
	{
		[DataMember(EmitDefaultValue = false, Order = 0)]
		public byte[] sourceImage;

		[DataMember(EmitDefaultValue = false, Order = 1)]
		public string imageName;

		[DataMember(Order = 2)]
		public bool generateCrops;

		[DataMember(EmitDefaultValue = false, Order = 3)]
		public string Credit;

		[DataMember(EmitDefaultValue = false, Order = 4)]
		public string Title;

		[DataMember(EmitDefaultValue = false, Order = 5)]
		public string Caption;

		[DataMember(Order = 6)]
		public int ShowID;

		public InjectImageRequestBody()
		{
		}

		public InjectImageRequestBody(byte[] sourceImage, string imageName, bool generateCrops, string Credit, string Title, string Caption, int ShowID)
		{
			this.sourceImage = sourceImage;
			this.imageName = imageName;
			this.generateCrops = generateCrops;
			this.Credit = Credit;
			this.Title = Title;
			this.Caption = Caption;
			this.ShowID = ShowID;
		}
	}

	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[DebuggerStepThrough]
	[DataContract(Namespace = "http://api.imagelibrary.example/")]
	public class InjectImageResponseBody
	{
		[DataMember(Order = 0)]
		public int InjectImageResult;

		public InjectImageResponseBody()
		{
		}

		public InjectImageResponseBody(int InjectImageResult)
		{
			this.InjectImageResult = InjectImageResult;
		}
	}

	[MessageContract(IsWrapped = false)]
	public class InjectImageRequest
	{
		[MessageBodyMember(Name = "InjectImageRequest")]
		public InjectImageRequestBody Body;

		public InjectImageRequest()
		{
		}

		public InjectImageRequest(InjectImageRequestBody Body)
		{
			this.Body = Body;
		}
	}

	[MessageContract(IsWrapped = false)]
	public class InjectImageResponse
	{
		[MessageBodyMember(Name = "InjectImageResponse")]
		public InjectImageResponseBody Body;
	}

	public class imagelib_editSoapClient : ClientBase<imagelib_editSoap>, imagelib_editSoap
	{
		System.IAsyncResult imagelib_editSoap.BeginInjectImage(InjectImageRequest request, System.AsyncCallback callback, object asyncState)
		{
			return Channel.BeginInjectImage(request, callback, asyncState);
		}

		InjectImageResponse imagelib_editSoap.EndInjectImage(System.IAsyncResult result)
		{
			return Channel.EndInjectImage(result);
		}
	}
}
