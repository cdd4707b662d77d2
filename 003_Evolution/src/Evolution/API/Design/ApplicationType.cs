namespace Evolution.API.Design
{
    /// <summary>
    /// The Application type being run.
    /// </summary>
    public enum ApplicationType
    {
        /// <summary>
        /// Run from an evolution client application. 
        /// </summary>
        EvolutionClient = 0,
        /// <summary>
        /// Run from an Evolution .net driven web site.
        /// </summary>
        EvolutionWebSite = 1,
        /// <summary>
        /// Run from an evolution webservice.
        /// </summary>
        EvolutionWebService = 2,
        /// <summary>
        /// Other - such as a console app or third party plugin.
        /// </summary>
        Other = 4
    }
}
