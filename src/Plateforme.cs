/*
 * Lists the deployment modes and the platform identifiers, whose numeric values are set
 * explicitly.
 */
namespace ZalroVan
{
    public enum Deploy
    {
        Unknow,
        ClickOnce,
        Standalone
    }

    public enum Plateforme
    {
        SAAS00 = 0,
        SAAS04 = 4
    }
}
