namespace BelviRel.DRARADORServer
{
    using System.CodeDom.Compiler;

    [GeneratedCode("System.Web.Services", "4.8.9037.0")]
    public delegate void GetNoticesCompletedEventHandler(object sender, GetNoticesCompletedEventArgs e);
}
