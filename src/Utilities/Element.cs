/*
 * A run of lines, where Start is the first line index and Count the number of lines it spans.
 */
namespace Veldevik.ExtensibilityStudio.Deployment.Utilities
{
    public class Element
    {
        public Element(int start, int count)
        {
            Start = start;
            Count = count;
        }

        public int Start { get; }
        public int Count { get; }
    }
}
