using System.CodeDom.Compiler;
namespace ZalroVan.Click2DialPhone {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void dialCompletedEventHandler(object sender, dialCompletedEventArgs e);
}
