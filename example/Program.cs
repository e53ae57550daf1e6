/*
 * Runs one connector save from a JSON file named by the first argument. The connector alone is
 * checked against its data annotations; the configuration passes through unchecked. A failure
 * prints a failed Restponse listing each message and exits with 1. A success echoes the raw JSON
 * columns, copies the record through those columns and prints it in a successful Restponse,
 * exiting with 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using Models.LocalAgent;
using Newtonsoft.Json;

namespace Example
{
    /// <summary>
    /// Plays the calling back end: takes a connector and its configuration as the UI sends them,
    /// validates the connector, stores the JSON columns and answers with what a database read gives back.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            var input = JsonConvert.DeserializeObject<ConnectorConfiguration>(File.ReadAllText(args[0]));

            var results = new List<ValidationResult>();
            // Passing true checks every annotated property, not only the required ones, so all
            // failures land in results together.
            if (!Validator.TryValidateObject(input.Connector, new ValidationContext(input.Connector), results, true))
            {
                var errors = results.ConvertAll(result => new Error() { ErrorMessage = result.ErrorMessage });
                // A failed answer carries a count of 0, no data and one Error per validation
                // message.
                Console.WriteLine(JsonConvert.SerializeObject(new Restponse<ConnectorConfiguration>(false, "Invalid connector", 0, null, errors)));
                return 1;
            }

            Console.WriteLine("SettingsRaw: " + input.Connector.SettingsRaw);
            Console.WriteLine("RawPullingFilters: " + input.Configuration.RawPullingFilters);
            Console.WriteLine("RawOptions: " + input.Configuration.RawOptions);
            Console.WriteLine("RawCustomizations: " + input.Configuration.RawCustomizations);

            // The copy takes the scalar fields and the raw text columns but none of the parsed
            // objects, so its settings and lists come only from parsing that text, as after a
            // database read.
            var stored = new ConnectorConfiguration()
            {
                Connector = new Connector()
                {
                    Id = input.Connector.Id,
                    ConnectorTypeId = input.Connector.ConnectorTypeId,
                    Name = input.Connector.Name,
                    SettingsRaw = input.Connector.SettingsRaw,
                    CreationDate = input.Connector.CreationDate,
                    ExternalKey = input.Connector.ExternalKey,
                    LastPullDate = input.Connector.LastPullDate,
                },
                Configuration = new Configuration()
                {
                    Id = input.Configuration.Id,
                    ConnectorId = input.Configuration.ConnectorId,
                    CreationDate = input.Configuration.CreationDate,
                    RawPullingFilters = input.Configuration.RawPullingFilters,
                    RawOptions = input.Configuration.RawOptions,
                    RawCustomizations = input.Configuration.RawCustomizations,
                },
            };
            // The cast picks the single-error overload; passing null there leaves Error null in
            // the printed JSON.
            Console.WriteLine(JsonConvert.SerializeObject(new Restponse<ConnectorConfiguration>(true, "Connector saved", 1, stored, (Error)null)));
            return 0;
        }
    }
}
