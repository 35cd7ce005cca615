<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="DataCaptureWebService.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>ISBN recognition</title>
</head>
<body>
    <form id="form1" runat="server" action="ProcessPostedImage.ashx" enctype="multipart/form-data">
        <p>Post a photo of a book's ISBN barcode; the answer is XML.</p>
        <asp:FileUpload ID="imageFile" runat="server" />
        <asp:Button ID="btnPost" runat="server" Text="Post" />
    </form>
</body>
</html>
