namespace BrinoVex
{
    /// <summary>
    /// One element of a Bridgewebs scraper file.
    /// </summary>
    public class C_XMLElement
    {
    }
}
