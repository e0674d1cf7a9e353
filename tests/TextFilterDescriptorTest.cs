/*
 * Checks TextFilterDescriptor by compiling its filter expression over a Row parameter into a
 * predicate and keeping the names it accepts. Without case sensitivity, a name that contains the
 * text in any case is kept; with case sensitivity, only an exact-case match is kept. In both cases
 * a null name is dropped rather than throwing.
 */
using System.Linq;
using System.Linq.Expressions;
using solbeBex.Client.Presentation.TelerikSupport.Controls;
using Xunit;

namespace solbeBex.Client.Presentation.Tests
{
    public class TextFilterDescriptorTest
    {
        public class Row
        {
            public string Name { get; set; }
        }

        private static string[] Filter(TextFilterDescriptor descriptor, params string[] names)
        {
            var row = Expression.Parameter(typeof(Row), "row");
            // Lambda<Func<Row, bool>> needs the descriptor's expression to be of type bool and to
            // use this same row parameter; otherwise building the lambda throws.
            var keep = Expression.Lambda<System.Func<Row, bool>>(descriptor.CreateFilterExpression(row), row).Compile();
            return names.Where(name => keep(new Row { Name = name })).ToArray();
        }

        [Fact]
        public void KeepsRowsThatContainTheTextIgnoringCaseUnlessCaseSensitive()
        {
            // With "Abc" ignoring case, "xaBCy" and "abc" contain it, null is dropped, and "ab c"
            // fails because of the space.
            Assert.Equal(new[] { "xaBCy", "abc" }, Filter(new TextFilterDescriptor("Name", "Abc", false), "xaBCy", null, "abc", "ab c"));
            Assert.Equal(new[] { "Abcd" }, Filter(new TextFilterDescriptor("Name", "Abc", true), "xaBCy", null, "Abcd"));
        }
    }
}
