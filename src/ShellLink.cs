namespace ZalroVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Classe COM du raccourci Windows (CLSID_ShellLink), manipulée au travers de IShellLink.
    /// </summary>
    [ComImport, Guid("00021401-0000-0000-C000-000000000046")]
    internal class ShellLink
    {
    }
}
