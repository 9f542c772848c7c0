/*
 * Callback type that takes the path of a linked file to open.
 */
namespace ZalroVan
{
    public delegate void OuvreFichierLieDelegate(string csFichier);
}
