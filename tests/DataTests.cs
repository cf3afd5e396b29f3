/*
 * Checks that EntityEqualityComparer, built from a delegate by cast or constructor, deduplicates;
 * that its parameterless form merges two differing DataOrders; and that a filled DataFilter
 * survives a BinaryFormatter round trip.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Starring.Framework.Data;
using Xunit;

namespace Starring.Framework.Tests
{
    public class DataTests
    {
        [Fact]
        public void ComparerCastFromFuncDeduplicates()
        {
            var ignoreCase = (EntityEqualityComparer<string>)(Func<string, string, bool>)((a, b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase));
            // Distinct keeps first occurrences in order, so ANN and bob drop out behind Ann and
            // Bob.
            Assert.Equal(new[] { "Ann", "Bob" }, new[] { "Ann", "Bob", "ANN", "bob" }.Distinct(ignoreCase));
            var sameLength = new EntityEqualityComparer<string>((a, b) => a.Length == b.Length);
            // Distinct calls Equals only on items with matching hash codes, so Bob dropping behind
            // Ann needs the comparer to hash these strings alike.
            Assert.Equal(new[] { "Ann", "Jo" }, new[] { "Ann", "Bob", "Jo" }.Distinct(sameLength));
        }

        [Fact]
        public void DefaultComparerComparesToString()
        {
            var orders = new[] { new DataOrder { OrderKey = "Name" }, new DataOrder { OrderKey = "Age" } };
            // Single needs exactly one survivor, so the parameterless comparer must treat orders
            // with different OrderKey values as equal.
            Assert.Single(orders.Distinct(new EntityEqualityComparer<DataOrder>()));
        }

        [Fact]
        public void DataFilterCrossesBinaryFormatterIntact()
        {
            var filter = new DataFilter { PageIndex = 3, PageSize = 50, RowCount = 1234 };
            filter.Filters.FilterLogic = DataFilterLogic.Or;
            filter.Filters.Filters.Add(new DataFilterItem { Key = "Name", Operator = DataFilterOperator.StartsWith, Value = "St" });
            filter.Filters.Filters.Add(new DataFilterItem { Key = "Age", Operator = DataFilterOperator.IsGreatThanOrEqualTo, Value = 18 });
            filter.Orders.Add(new DataOrder { OrderKey = "Age", Dir = DataOrderDir.Desc });
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, filter);
            // Rewinds the stream that Serialize left at its end, so Deserialize reads from the
            // first byte.
            stream.Position = 0;

            var copy = (DataFilter)new BinaryFormatter().Deserialize(stream);

            Assert.Equal(new[] { 3, 50, 1234 }, new[] { copy.PageIndex, copy.PageSize, copy.RowCount });
            Assert.Equal(DataFilterLogic.Or, copy.Filters.FilterLogic);
            // Value went in as a boxed int, so matching 18 also checks that it came back an int.
            Assert.Equal(new object[] { "Name", DataFilterOperator.StartsWith, "St", "Age", DataFilterOperator.IsGreatThanOrEqualTo, 18 },
                copy.Filters.Filters.SelectMany(f => new[] { f.Key, f.Operator, f.Value }));
            Assert.Equal(DataOrderDir.Desc, copy.Orders.Single().Dir);
            Assert.Equal("Age", copy.Orders.Single().OrderKey);
        }
    }
}
