<%@ Page Language="C#" AutoEventWireup="true" CodeFile="indexpageprojectmanagement.aspx.cs" Inherits="ProjectMaintenance_IndexPageProjectManagement" %>
<html>
<head><title>Home and discover page projects</title></head>
<body>
<form runat="server">
<h3>Home page: recommended</h3>
<asp:GridView ID="gvIndexRecommendList" runat="server" OnRowCommand="gvIndexRecommendList_RowCommand"><Columns><asp:TemplateField><ItemTemplate>
<asp:Button runat="server" Text="Remove" CommandName="RemoveFromIndexRec" CommandArgument='<%# Eval("ProjectId") %>' />
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
<h3>Home page: hot</h3>
<asp:GridView ID="gvIndexHotList" runat="server" OnRowCommand="gvIndexHotList_RowCommand"><Columns><asp:TemplateField><ItemTemplate>
<asp:Button runat="server" Text="Remove" CommandName="RemoveFromIndexHot" CommandArgument='<%# Eval("ProjectId") %>' />
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
<h3>Home page: succeeded</h3>
<asp:GridView ID="gvIndexSucceedList" runat="server" OnRowCommand="gvIndexSucceedList_RowCommand"><Columns><asp:TemplateField><ItemTemplate>
<asp:Button runat="server" Text="Remove" CommandName="RemoveFromIndexSucceed" CommandArgument='<%# Eval("ProjectId") %>' />
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
<h3>Discover page: recommended</h3>
<asp:GridView ID="gvDiscoverRecommendList" runat="server" OnRowCommand="gvDiscoverRecommendList_RowCommand"><Columns><asp:TemplateField><ItemTemplate>
<asp:Button runat="server" Text="Remove" CommandName="RemoveFromDiscoverRec" CommandArgument='<%# Eval("ProjectId") %>' />
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
<h3>Discover page: hot</h3>
<asp:GridView ID="gvDiscoverHot" runat="server" OnRowCommand="gvDiscoverHot_RowCommand"><Columns><asp:TemplateField><ItemTemplate>
<asp:Button runat="server" Text="Remove" CommandName="RemoveFromDiscoverHot" CommandArgument='<%# Eval("ProjectId") %>' />
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
<h3>Discover page: succeeded</h3>
<asp:GridView ID="gvDiscoverSucceedList" runat="server" OnRowCommand="gvDiscoverSucceedList_RowCommand"><Columns><asp:TemplateField><ItemTemplate>
<asp:Button runat="server" Text="Remove" CommandName="RemoveFromDiscoverSucceed" CommandArgument='<%# Eval("ProjectId") %>' />
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
<h3>Running and succeeded projects</h3>
<asp:GridView ID="gvProjectList" runat="server" />
</form>
</body>
</html>
