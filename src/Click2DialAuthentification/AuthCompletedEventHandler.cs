using System.CodeDom.Compiler;
namespace ZalroVan.Click2DialAuthentification {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void authCompletedEventHandler(object sender, authCompletedEventArgs e);
}
