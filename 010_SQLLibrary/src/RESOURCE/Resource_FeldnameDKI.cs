namespace SQL_Library.RESOURCE
{
    /// <summary>
    /// The name under which the code reads the field names of Resource_FeldnameQUATEREX: the same
    /// strings, reached through the inherited static properties.
    /// </summary>
    public class Resource_FeldnameDKI : Resource_FeldnameQUATEREX
    {
    }
}
