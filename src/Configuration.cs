/*
 * Holds one connector's synchronization setup: pulling filters that pick users and groups, push
 * and pull options, and customizations. Each typed part has a Raw string twin that Json.NET
 * rebuilds from the current object on every read and parses back into it on every write. The Raw
 * twins are left out of JSON output, which carries the typed objects instead.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using Newtonsoft.Json;

namespace Models.LocalAgent
{
    /// <summary>
    /// Configuration model, contains the filter rules, options and customizations.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// The database generates Id when the row is inserted.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public int ConnectorId { get; set; }
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Parameters that defines the users and groups to be pulled from the connector.
        /// </summary>
        [JsonIgnore]
        public string RawPullingFilters
        {
            // Serialized fresh on each read, so a null PullingFilters yields the text "null", not
            // an empty string.
            get { return JsonConvert.SerializeObject(PullingFilters); }
            set
            {
                // Null or empty input is ignored and leaves the current list as it was, but the
                // text "null" is not empty and sets the list to null.
                if(!String.IsNullOrEmpty(value))
                {
                    // JSON holding an object rather than an array cannot become a list, so
                    // Json.NET throws here.
                    PullingFilters = JsonConvert.DeserializeObject<List<PullingFilter>>(value);
                }
            }
        }
        [JsonIgnore]
        public string RawOptions
        {
            get { return JsonConvert.SerializeObject(Options); }
            set
            {
                // Same rule as the filters: an empty string keeps the existing Options.
                if (!String.IsNullOrEmpty(value))
                {
                    Options = JsonConvert.DeserializeObject<Option>(value);
                }
            }
        }

        [JsonIgnore]
        public string RawCustomizations
        {
            get { return JsonConvert.SerializeObject(Customizations); }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    Customizations = JsonConvert.DeserializeObject<List<Customization>>(value);
                }
            }
        }

        /// <summary>
        /// Parameters that define the behavior of the synchronization through the connector
        /// </summary>
        public Option Options { get; set; }
        /// <summary>
        /// Not marked JsonIgnore, so these lists appear in the JSON output directly, beside
        /// Options.
        /// </summary>
        public List<Customization> Customizations { get; set; }
        public List<PullingFilter> PullingFilters { get; set; }
            
    }
    /// <summary>
    /// Attributes that define the output Columns of the UI, always in JSON
    /// </summary>
    public class AttributesMap
    {
        public string InName { get; set; }
        public string OutName { get; set; }
    }
    public class PullingFilter
    {
        /// <summary>
        /// Each enum starts at zero, so a new filter holds Type User, Field Select and Operation
        /// MembersOf until set.
        /// </summary>
        public Enums.ObjectType Type { get; set; }
        public Enums.FieldFilter Field { get; set; }
        public Enums.OperationFilter Operation { get; set; }
        public String Value { get; set; }
    }
    public class Option
    {
        public Boolean PushGroups { get; set; }
        public Boolean PushEmptyFields { get; set; }
        public Enums.PushType CreateAs { get; set; }
        public Boolean SendGuestMailInvite { get; set; }
        public Boolean PullGroups { get; set; }
        public Boolean PullExternals { get; set; }
        public Boolean PullSuspended { get; set; }
        public List<String> GroupsToPull { get; set; }
        public List<String> GroupsToExclude { get; set; }
        public Boolean ShowInAddressList { get; set; }
    }
    public class Customization
    {
        public String Text { get; set; }
        public String Field { get; set; }
        public Boolean Value { get; set; }
        public Enums.ObjectType Type { get; set; }
    }
}
