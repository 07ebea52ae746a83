/*
 * Round-trips an object with a DateTime and a list of objects holding int lists through
 * DralaTix.Json.JsonConvert, to check that dates and nested collections survive.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace HealthSteward.Tests.Json
{
    public class JsonConvertTests
    {
        public class Reading
        {
            public DateTime Taken { get; set; }
            public List<Item> Items { get; set; }
        }

        public class Item
        {
            public string Name { get; set; }
            public List<int> Values { get; set; }
        }

        [Fact]
        public void RoundTripKeepsDateAndNestedList()
        {
            var source = new Reading
            {
                Taken = new DateTime(2024, 3, 5, 7, 8, 9),
                Items = new List<Item> { new Item { Name = "bp", Values = new List<int> { 120, 80 } } }
            };

            string json = DralaTix.Json.JsonConvert.Serialize(source);
            var back = DralaTix.Json.JsonConvert.Deserialize<Reading>(json);

            // DateTime equality compares ticks only, so a change in Kind during the round trip
            // would not fail this assert.
            Assert.Equal(source.Taken, back.Taken);
            Assert.Equal("bp", Assert.Single(back.Items).Name);
            Assert.Equal(new[] { 120, 80 }, back.Items[0].Values);
        }
    }
}
