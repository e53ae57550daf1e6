/*
 * Checks that a Connector travels in JSON as its SettingsRaw text alone, and that data-annotation
 * validation demands a non-empty Name.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Models.LocalAgent.Tests
{
    public class ConnectorTests
    {
        [Fact]
        public void SettingsTravelAsSettingsRawOnly()
        {
            var connector = new Connector() { Name = "Office", Parameters = new OnPremisesConnectorSettings() { Alias = "head" } };
            // Assigning Parameters fills SettingsRaw with compact JSON of the settings.
            Assert.Equal("{\"Alias\":\"head\"}", connector.SettingsRaw);

            var text = JsonConvert.SerializeObject(connector);
            var json = JObject.Parse(text);
            Assert.Equal(connector.SettingsRaw, (string)json["SettingsRaw"]);
            Assert.Null(json["Parameters"]);

            // Reading the text back rebuilds Parameters from the SettingsRaw field alone.
            Assert.Equal("head", JsonConvert.DeserializeObject<Connector>(text).Parameters.Alias);
        }

        [Theory]
        [InlineData("", false)]
        [InlineData("Office", true)]
        public void ValidationRequiresName(string name, bool valid)
        {
            // With Parameters set, an empty Name yields exactly one result, and that result names
            // only the Name member.
            var connector = new Connector() { Name = name, Parameters = new OnPremisesConnectorSettings() };
            var results = new List<ValidationResult>();

            Assert.Equal(valid, Validator.TryValidateObject(connector, new ValidationContext(connector), results, true));
            if (!valid)
            {
                Assert.Equal(new[] { "Name" }, Assert.Single(results).MemberNames);
            }
        }
    }
}
