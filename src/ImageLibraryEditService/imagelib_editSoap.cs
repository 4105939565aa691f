namespace ImageLibrarySL.ImageLibraryEditService {
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.imagelibrary.example/", ConfigurationName="ImageLibraryEditService.imagelib_editSoap")]
    public interface imagelib_editSoap {
        
        // CODEGEN: Generating message contract since the wrapper name (InjectImageRequest) of message InjectImageRequest does not match the default value (InjectImage)
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://api.imagelibrary.example/InjectImage", ReplyAction="*")]
        System.IAsyncResult BeginInjectImage(InjectImageRequest request, System.AsyncCallback callback, object asyncState);
        
        InjectImageResponse EndInjectImage(System.IAsyncResult result);
    }
}
