/*
 * Typed form of a connector's SettingsRaw JSON, holding only an alias.
 */
namespace Models.LocalAgent
{
    public class OnPremisesConnectorSettings
    {
        public string Alias { get; set; }
    }
}
