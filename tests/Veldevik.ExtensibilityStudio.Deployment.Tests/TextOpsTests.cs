/*
 * Runs TextOps lookups over one shared six-line snippet, checking the indices, spans and values
 * they return and the throw on an unclosed element.
 */
using System;

using Veldevik.ExtensibilityStudio.Deployment.Utilities;

using Xunit;

namespace Veldevik.ExtensibilityStudio.Deployment.Tests
{
    /// <summary>
    /// Line-based element lookup and value reading.
    /// </summary>
    public class TextOpsTests
    {
        /// <summary>
        /// Index 0 opens package, 1 to 3 are the multi-line dependency A, 4 is the self-closing B,
        /// and 5 closes package.
        /// </summary>
        private static readonly string[] lines =
        {
            "<package>",
            "  <dependency id=\"A\">",
            "    <version>1.0.0</version>",
            "  </dependency>",
            "  <dependency id=\"B\" />",
            "</package>",
        };

        [Fact]
        public void FindAllElementsFindsMultiLineAndSelfClosingElements()
        {
            var elements = TextOps.FindAllElements(lines, "dependency");

            Assert.Equal(2, elements.Length);
            // Start is the opening line and Count is the number of lines spanned, so A covers 1 to
            // 3 and B only 4.
            Assert.Equal((1, 3), (elements[0].Start, elements[0].Count));
            Assert.Equal((4, 1), (elements[1].Start, elements[1].Count));
            Assert.Equal(new[] { 1, 2, 3, 4 }, TextOps.GetLineIndicesOfElements(elements));
        }

        [Fact]
        public void GetAttributeOrSublementValueReadsAttributeThenChildElement()
        {
            var element = TextOps.FindElement(lines, "dependency");

            // id comes from an attribute and version from a child element; a name found in neither
            // gives null.
            Assert.Equal("A", TextOps.GetAttributeOrSublementValue(lines, element, "id"));
            Assert.Equal("1.0.0", TextOps.GetAttributeOrSublementValue(lines, element, "version"));
            Assert.Null(TextOps.GetAttributeOrSublementValue(lines, element, "title"));
        }

        [Fact]
        public void FindAllLinesStartingWithIgnoresIndentation()
        {
            Assert.Equal(new[] { 3, 5 }, TextOps.FindAllLinesStartingWith(lines, "</"));
        }

        [Fact]
        public void FindElementThrowsWhenClosingTagIsMissing()
        {
            // The closing tag never appears, and the exception must be exactly System.Exception.
            Assert.Throws<Exception>(() => TextOps.FindElement(new[] { "<metadata>", "  <id>A</id>" }, "metadata"));
        }
    }
}
