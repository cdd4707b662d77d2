/*
 * Page kinds: SinglePage 0, ExternalLink 1, Presentation 2.
 */
namespace Evolution.API.Design
{
    public enum PageTypes
    {
        SinglePage, ExternalLink, Presentation
    }
}
