<%@ Page Language="C#" CodeBehind="Default.aspx.cs" Inherits="CustomFilteringColumnWebApplication._Default" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<%@ Register TagPrefix="custom" Namespace="CustomFilteringColumnWebApplication.Columns" Assembly="CustomFilteringColumnWebApplication" %>
<form id="form1" runat="server">
  <telerik:RadScriptManager ID="RadScriptManager1" runat="server" />
  <telerik:RadGrid ID="RadGrid1" runat="server" AllowFilteringByColumn="true" OnNeedDataSource="RadGrid1_NeedDataSource">
    <MasterTableView>
      <Columns>
        <custom:MyCustomFilteringColumn DataField="Name" HeaderText="Name">
          <ItemTemplate><%# Eval("Name") %></ItemTemplate>
        </custom:MyCustomFilteringColumn>
      </Columns>
    </MasterTableView>
  </telerik:RadGrid>
</form>
