/*
 * Describes a stored connector, a short listing form of it, and a pairing of a connector with its
 * configuration. Connector keeps its settings as both a typed object and a JSON string.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.LocalAgent
{
    public class Connector
    {
        [Key]
        public int Id { get; set; }
        [Required]
        public Enums.ConnectorType ConnectorTypeId { get; set; }
        [Required]
        public string Name { get; set; }
        [Required]
        public string SettingsRaw { get => JsonConvert.SerializeObject(Parameters); set => Parameters = JsonConvert.DeserializeObject<OnPremisesConnectorSettings>(value); }
        public DateTime CreationDate { get; set; }
        public string ExternalKey { get; set; }
        public DateTime? LastPullDate { get; set; }

        /// <summary>
        /// Ignored in JSON, so serialized connectors carry their settings only as the SettingsRaw
        /// string.
        /// </summary>
        [JsonIgnore]
        public OnPremisesConnectorSettings Parameters { get; set; }
    }

    public class ConnectorShort
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Enums.ConnectorType Type { get; set; }
        public DateTime DateLastPull { get; set; }
    }

    public class ConnectorConfiguration
    {
        public Connector Connector { get; set; }
        public Configuration Configuration { get; set; }
    }

}
