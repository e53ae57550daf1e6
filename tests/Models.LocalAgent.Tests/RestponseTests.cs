/*
 * Checks how Restponse turns its error argument into the Error list, and that a whole response
 * survives a JSON round trip.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Xunit;

namespace Models.LocalAgent.Tests
{
    public class RestponseTests
    {
        [Fact]
        public void ErrorArgumentsBecomeTheErrorList()
        {
            var error = new Error() { ErrorCode = 3, ErrorMessage = "failed" };
            // A single Error is wrapped in a one-item list holding that same instance.
            Assert.Same(error, Assert.Single(new Restponse<string>(false, "m", 0, null, error).Error));

            // A null single Error gives a null list, not an empty one.
            Assert.Null(new Restponse<string>(true, "m", 0, null, (Error)null).Error);

            var errors = new List<Error>();
            var response = new Restponse<string>(false, "m", 0, null, errors);
            // An item added after construction is still seen, because the list passed in is kept
            // by reference rather than copied.
            errors.Add(error);
            Assert.Same(errors, response.Error);
        }

        [Fact]
        public void SerializedResponseReadsBack()
        {
            var text = JsonConvert.SerializeObject(new Restponse<List<int>>(false, "partly", 2, new List<int>() { 5, 6 }, new Error() { ErrorCode = 9, ErrorMessage = "bad" }));

            var read = JsonConvert.DeserializeObject<Restponse<List<int>>>(text);

            Assert.False(read.IsSuccess);
            Assert.Equal("partly", read.Message);
            Assert.Equal(2, read.Count);
            Assert.Equal(new[] { 5, 6 }, read.ResponseData);
            Assert.Equal(9, Assert.Single(read.Error).ErrorCode);
            Assert.Equal("bad", read.Error[0].ErrorMessage);
        }
    }
}
