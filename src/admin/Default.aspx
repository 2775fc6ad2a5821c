<%@ Page %>
<%@ Register TagPrefix="uc" TagName="Cook" Src="Cookie/Cook.ascx" %>
<uc:Cook runat="server" />admin
