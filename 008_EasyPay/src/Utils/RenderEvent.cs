/*
 * Callback signature for drawing onto an iTextSharp PDF through its writer.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace EasyPay.Utils
{
    public delegate void RenderEvent(PdfWriter writer, Document document);
}
