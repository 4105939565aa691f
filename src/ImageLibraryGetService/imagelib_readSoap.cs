namespace ImageLibrarySL.ImageLibraryGetService {
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://imagelibrary.example/", ConfigurationName="ImageLibraryGetService.imagelib_readSoap")]
    public interface imagelib_readSoap {
        
        // CODEGEN: Generating message contract since the wrapper name (GetImageByIdRequest) of message GetImageByIdRequest does not match the default value (GetImageById)
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://imagelibrary.example/GetImageById", ReplyAction="*")]
        System.IAsyncResult BeginGetImageById(GetImageByIdRequest request, System.AsyncCallback callback, object asyncState);
        
        GetImageByIdResponse EndGetImageById(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (GetImageByUrlRequest) of message GetImageByUrlRequest does not match the default value (GetImageByUrl)
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://imagelibrary.example/GetImageByUrl", ReplyAction="*")]
        System.IAsyncResult BeginGetImageByUrl(GetImageByUrlRequest request, System.AsyncCallback callback, object asyncState);
        
        GetImageByUrlResponse EndGetImageByUrl(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (SearchForImagesRequest) of message SearchForImagesRequest does not match the default value (SearchForImages)
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://imagelibrary.example/SearchForImages", ReplyAction="*")]
        System.IAsyncResult BeginSearchForImages(SearchForImagesRequest request, System.AsyncCallback callback, object asyncState);
        
        SearchForImagesResponse EndSearchForImages(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (GetGalleryRequest) of message GetGalleryRequest does not match the default value (GetGallery)
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://imagelibrary.example/GetGallery", ReplyAction="*")]
        System.IAsyncResult BeginGetGallery(GetGalleryRequest request, System.AsyncCallback callback, object asyncState);
        
        GetGalleryResponse EndGetGallery(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAllGalleriesRequest) of message GetAllGalleriesRequest does not match the default value (GetAllGalleries)
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://imagelibrary.example/GetAllGalleries", ReplyAction="*")]
        System.IAsyncResult BeginGetAllGalleries(GetAllGalleriesRequest request, System.AsyncCallback callback, object asyncState);
        
        GetAllGalleriesResponse EndGetAllGalleries(System.IAsyncResult result);
    }
}
