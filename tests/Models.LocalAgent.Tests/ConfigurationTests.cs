/*
 * Checks how Configuration keeps its filters, options and customizations in step with their raw
 * JSON text columns. Assigning the objects fills the text, and assigning text rebuilds the objects
 * unless the text is null or empty. The type's own JSON carries only the objects.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Models.LocalAgent.Tests
{
    public class ConfigurationTests
    {
        private static Configuration Filled()
        {
            return new Configuration()
            {
                PullingFilters = new List<PullingFilter>() { new PullingFilter() { Field = Enums.FieldFilter.Email, Operation = Enums.OperationFilter.EndsWith, Value = "@example.com" } },
                Options = new Option() { CreateAs = Enums.PushType.GuestUser, GroupsToPull = new List<string>() { "Sales" } },
                Customizations = new List<Customization>() { new Customization() { Field = "Phone", Value = true } },
            };
        }

        [Fact]
        public void ColumnsRoundTripThroughJsonText()
        {
            var stored = Filled();
            // Enums go into the text as numbers, so EndsWith appears as 11 rather than as its
            // name.
            Assert.Contains("\"Operation\":11", stored.RawPullingFilters);

            // Only the text is given here, so every asserted value must come from parsing it.
            var read = new Configuration() { RawPullingFilters = stored.RawPullingFilters, RawOptions = stored.RawOptions, RawCustomizations = stored.RawCustomizations };

            Assert.Equal(Enums.OperationFilter.EndsWith, read.PullingFilters[0].Operation);
            Assert.Equal("@example.com", read.PullingFilters[0].Value);
            Assert.Equal(Enums.PushType.GuestUser, read.Options.CreateAs);
            Assert.Equal(new[] { "Sales" }, read.Options.GroupsToPull);
            Assert.Equal("Phone", read.Customizations[0].Field);
        }

        [Fact]
        public void EmptyOrNullTextLeavesValuesAlreadySet()
        {
            var config = Filled();
            var filters = config.PullingFilters;
            var options = config.Options;
            var customizations = config.Customizations;

            // Null and empty text are both skipped, so Assert.Same proves the very same instances
            // stay in place rather than being cleared or rebuilt.
            config.RawPullingFilters = null;
            config.RawOptions = "";
            config.RawCustomizations = "";

            Assert.Same(filters, config.PullingFilters);
            Assert.Same(options, config.Options);
            Assert.Same(customizations, config.Customizations);
        }

        [Fact]
        public void NullListIsStoredAsNullTextAndReadBackAsNull()
        {
            var stored = new Configuration();
            // An unset list serializes to the text null, which differs from empty text: assigning
            // it back does clear the list.
            Assert.Equal("null", stored.RawPullingFilters);

            var read = Filled();
            read.RawPullingFilters = stored.RawPullingFilters;
            Assert.Null(read.PullingFilters);
        }

        [Fact]
        public void OwnJsonCarriesTheObjectsAndNotTheRawColumns()
        {
            // This is the reverse of Connector and Synchronization, whose JSON carries the raw
            // text instead of the objects.
            var json = JObject.Parse(JsonConvert.SerializeObject(Filled()));

            Assert.NotNull(json["Options"]);
            Assert.NotNull(json["Customizations"]);
            Assert.NotNull(json["PullingFilters"]);
            Assert.Null(json["RawPullingFilters"]);
            Assert.Null(json["RawOptions"]);
            Assert.Null(json["RawCustomizations"]);
        }
    }
}
