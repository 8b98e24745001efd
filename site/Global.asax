<%@ Application Language="C#" %>
<script runat="server">
    // Loads the configuration once per application start, as 006's Global does.
    protected void Application_Start(object sender, EventArgs e)
    {
        EasyPay.AppManager.LoadConfigFile();
    }
</script>
