using System.Windows.Documents;

namespace ShortKeeper
{
    /// <summary>
    /// Shows a resource text in a FlowDocument, one paragraph per line.
    /// </summary>
    static class InlineExpression
    {
        public static void Set(FlowDocument Document, string Text)
        {
            Document.Blocks.Clear();
            foreach (string Line in Text.Split('\n'))
            {
                Document.Blocks.Add(new Paragraph(new Run(Line.TrimEnd('\r'))));
            }
        }
    }
}
