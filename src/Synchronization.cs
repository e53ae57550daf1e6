using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Models.LocalAgent
{
    /// <summary>
    /// History of synchronized objects in order to track modifications and use the appropriate synchronization method in each case.
    /// </summary>
    public class Synchronization
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public String ObjectId { get; set; }
        public String ObjectMail { get; set; }
        public String DisplayName { get; set; }
        public int SourceConnectorId { get; set; }
        public int SourceStateId { get; set; }

        /// <summary>
        /// Status of the target connector, the state of the object corresponding to the respective connector.
        /// </summary>
        public String TargetsStateRaw
        {
            // This string is what gets saved; TargetsState itself is left out of JSON. A null list
            // is saved as "null".
            get { return JsonConvert.SerializeObject(TargetsState); }
            set {
                // Null or empty input keeps the current TargetsState, so a missing value never
                // clears entries already set.
                if (!String.IsNullOrEmpty(value))
                {
                    TargetsState = JsonConvert.DeserializeObject<List<TargetsState>>(value);
                } 
            }
        }
        [JsonIgnore]
        public List<TargetsState> TargetsState { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime? ModificationDate { get; set; }
    }
    /// <summary>
    /// Status of the object related to the connector through the ConnectorId ,the StatusId and last modification date(before sync).
    /// </summary>
    public class TargetsState
    {
        /// <summary>
        /// Refers to a target connector's Id; one entry per target.
        /// </summary>
        public int ConnectorId { get; set; }
        /// <summary>
        /// The number is read as an Enums.DataState value.
        /// </summary>
        public int StatusId { get; set; }
        public DateTime ModificationDate { get; set; }
    }

}
