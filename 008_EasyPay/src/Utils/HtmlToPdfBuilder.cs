using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;

namespace EasyPay.Utils
{
    /// <summary>
    /// Builds a PDF from HTML: one PDF page (or more, where the content runs over) for each page
    /// added, of the size given, with the HTML appended to that page laid out by iTextSharp's HTML
    /// parser.
    /// </summary>
    public class HtmlToPdfBuilder
    {
        private readonly Rectangle pageSize;
        private readonly List<HtmlPdfPage> pages = new List<HtmlPdfPage>();

        public HtmlToPdfBuilder(Rectangle pageSize)
        {
            this.pageSize = pageSize;
        }

        public HtmlPdfPage AddPage()
        {
            HtmlPdfPage page = new HtmlPdfPage();
            pages.Add(page);
            return page;
        }

        /// <summary>The document's bytes: each added page starts on a new PDF page.</summary>
        public byte[] RenderPdf()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Document document = new Document(pageSize);
                PdfWriter.GetInstance(document, stream);
                document.Open();
                for (int i = 0; i < pages.Count; i++)
                {
                    if (i > 0) document.NewPage();
                    foreach (IElement element in HtmlWorker.ParseToList(new StringReader(pages[i].Html), new StyleSheet()))
                        document.Add(element);
                }
                if (pages.Count == 0) document.Add(new Paragraph(string.Empty));
                document.Close();
                return stream.ToArray();
            }
        }
    }

    /// <summary>One page of an HtmlToPdfBuilder: the HTML appended to it, in order.</summary>
    public class HtmlPdfPage
    {
        private readonly System.Text.StringBuilder html = new System.Text.StringBuilder();

        public void AppendHtml(string content)
        {
            html.Append(content);
        }

        internal string Html
        {
            get { return html.ToString(); }
        }
    }
}
