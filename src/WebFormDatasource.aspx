<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/WebForm.Master" Inherits="WebApplication1.workproduct" %>
<%@ Register Assembly="GridStub" Namespace="Syncfusion.JavaScript.Web" TagPrefix="ej" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <ej:Grid ID="ProductGrid" runat="server" OnServerEditRow="EditEvents_ServerEditRow"
                OnServerAddRow="EditEvents_ServerAddRow" OnServerDeleteRow="EditEvents_ServerDeleteRow" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
