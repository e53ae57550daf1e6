/*
 * Checks that Synchronization sends its target states as TargetsStateRaw text, rebuilds them when
 * read, and keeps the list when given empty text.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Models.LocalAgent.Tests
{
    public class SynchronizationTests
    {
        [Fact]
        public void TargetsStateTravelsAsTargetsStateRaw()
        {
            var sync = new Synchronization()
            {
                ObjectId = "u-1",
                TargetsState = new List<TargetsState>() { new TargetsState() { ConnectorId = 4, StatusId = (int)Enums.DataState.Modified, ModificationDate = new DateTime(2026, 12, 1) } },
            };

            var text = JsonConvert.SerializeObject(sync);
            var json = JObject.Parse(text);
            // The JSON holds the raw text as a string field, while the list itself is left out.
            Assert.Equal(sync.TargetsStateRaw, (string)json["TargetsStateRaw"]);
            Assert.Null(json["TargetsState"]);

            var read = JsonConvert.DeserializeObject<Synchronization>(text);
            var state = Assert.Single(read.TargetsState);
            Assert.Equal(4, state.ConnectorId);
            Assert.Equal((int)Enums.DataState.Modified, state.StatusId);
            Assert.Equal(new DateTime(2026, 12, 1), state.ModificationDate);

            var kept = read.TargetsState;
            // Empty text is skipped on assignment, so the list read earlier stays the same
            // instance.
            read.TargetsStateRaw = "";
            Assert.Same(kept, read.TargetsState);
        }
    }
}
