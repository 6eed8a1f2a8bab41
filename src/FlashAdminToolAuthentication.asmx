<%@ WebService Class="ZALRIMEX.FlashAdminTool.AuthenticationWebService.FlashAdminToolAuthentication" %>
