namespace EasyPay.SSDataStreamer {
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ClaimGUIDCompletedEventHandler(object sender, ClaimGUIDCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void DeRegisterCompanyCompletedEventHandler(object sender, DeRegisterCompanyCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetChatDataCompletedEventHandler(object sender, GetChatDataCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetDataSetCompletedEventHandler(object sender, GetDataSetCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetResourceUnlockCodeCompletedEventHandler(object sender, GetResourceUnlockCodeCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetResourceUnlockCodeMultipleCompletedEventHandler(object sender, GetResourceUnlockCodeMultipleCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void PushClientMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void PushSqlQueriesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void PushSupportMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void RegisterClientCompletedEventHandler(object sender, RegisterClientCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void RegisterCompanyCompletedEventHandler(object sender, RegisterCompanyCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void TerminateConnectionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void UpdateChatEntityFromClientCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void UpdateClientFromServerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
