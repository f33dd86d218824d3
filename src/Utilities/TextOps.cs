/*
 * Line-based helpers that find markup elements in a list of text lines without parsing XML. Every
 * search goes through FindLineStartingWith, which compares after trimming leading whitespace.
 * Elements come back as Element line ranges, which the other helpers expand into line indices or
 * into joined text for reading a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Veldevik.ExtensibilityStudio.Deployment.Utilities
{
    public static class TextOps
    {
        /// <summary>
        /// Returns the first index at or after startLine whose trimmed line starts with
        /// startString, or null; a startLine at or past the end gives null.
        /// </summary>
        public static int? FindLineStartingWith(IList<string> lines, string startString, int startLine = 0)
        {
            for (var i = startLine; i < lines.Count; i++)
            {
                if (lines[i].TrimStart().StartsWith(startString))
                {
                    return i;
                }
            }

            return null;
        }

        /// <summary>
        /// Flattens each range into its indices, so Element(3, 2) gives 3 and 4; overlapping ranges
        /// repeat indices.
        /// </summary>
        public static IEnumerable<int> GetLineIndicesOfElements(IEnumerable<Element> elements)
        {
            var indices = new List<int>();

            foreach (var e in elements)
            {
                indices.AddRange(Enumerable.Range(e.Start, e.Count));
            }

            return indices;
        }

        public static int[] FindAllLinesStartingWith(IList<string> lines, string startString)
        {
            var indices = new List<int>();
            var currentStartIndex = 0;

            while (true)
            {
                var lineIndex = FindLineStartingWith(lines, startString, currentStartIndex);

                if (lineIndex is null)
                {
                    break;
                }

                indices.Add(lineIndex.Value);
                // Resuming one past the match keeps the same line from being found again.
                currentStartIndex = lineIndex.Value + 1;
            }

            return indices.ToArray();
        }

        public static Element FindElement(IList<string> lines, string tagName, int startIndex = 0)
        {
            // This is a prefix match, so a tag name that begins a longer tag name also finds that
            // longer tag.
            var startLineIndex = FindLineStartingWith(lines, $"<{tagName}", startIndex);

            if (startLineIndex is null)
            {
                return null;
            }

            // An opening line ending in "/>" is a self-closing element one line long.
            if (lines[startLineIndex.Value].TrimEnd().EndsWith("/>"))
            {
                return new Element(startLineIndex.Value, 1);
            }

            // The search for the closing line starts at the opening line, so "<a>" at 4 and "</a>"
            // at 6 give Element(4, 3); with no closing line, a plain Exception is thrown.
            var endLineIndex = FindLineStartingWith(lines, $"</{tagName}", startLineIndex.Value);

            if (endLineIndex is null)
            {
                throw new Exception();
            }

            return new Element(startLineIndex.Value, endLineIndex.Value - startLineIndex.Value + 1);
        }

        public static Element[] FindAllElements(IList<string> lines, string tagName)
        {
            var elements = new List<Element>();
            var currentStartIndex = 0;

            while (true)
            {
                var element = FindElement(lines, tagName, currentStartIndex);

                if (element is null)
                {
                    break;
                }

                elements.Add(element);
                // Resumes after the element's last line, so lines inside a found element are not
                // searched again.
                currentStartIndex = element.Start + element.Count;
            }

            return elements.ToArray();
        }

        public static string GetAttributeOrSublementValue(IList<string> lines, Element element, string attributeName)
        {
            // Lines are joined with no separator, so a value split across lines comes back joined.
            var elementText = GetElementText(lines, element);
            var strAttrib = attributeName + "=\"";
            // The attribute form is tried first: for `<dependency id="A" version="1.2" />` and
            // "version" it returns "1.2", the text up to the next quote. An unclosed quote throws.
            var i = elementText.IndexOf(strAttrib);

            if (i != -1)
            {
                var n = elementText.IndexOf("\"", i + strAttrib.Length);

                if (n == -1)
                {
                    throw new Exception();
                }

                return elementText.Substring(i + strAttrib.Length, n - i - strAttrib.Length);
            }

            var startElement = $"<{attributeName}>";
            // Otherwise reads a child element, returning the untrimmed text between <name> and the
            // next "<"; returns null if neither form is present.
            i = elementText.IndexOf(startElement);

            if (i != -1)
            {
                var endElement = "<";
                var n = elementText.IndexOf(endElement, i + startElement.Length);

                if (n == -1)
                {
                    throw new Exception();
                }

                return elementText.Substring(i + startElement.Length, n - i - startElement.Length);
            }

            return null;
        }

        private static string[] GetElementLines(IList<string> lines, Element element)
        {
            var elementLines = new List<string>();

            for (int i = element.Start; i < element.Start + element.Count; i++)
            {
                elementLines.Add(lines[i]);
            }

            return elementLines.ToArray();
        }

        private static string GetElementText(IList<string> lines, Element element)
        {
            return string.Join("", GetElementLines(lines, element));
        }
    }
}
