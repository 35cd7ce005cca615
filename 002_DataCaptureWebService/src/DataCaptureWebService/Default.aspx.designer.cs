namespace DataCaptureWebService
{
    public partial class Default
    {
        protected global::System.Web.UI.WebControls.FileUpload imageFile;

        protected global::System.Web.UI.WebControls.Button btnPost;
    }
}
