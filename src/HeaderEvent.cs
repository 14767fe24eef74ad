using System;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace RC
{
    /// <summary>
    /// Page event of the PDF report (Communal.savePdf): each page gets the report's title and
    /// record period at the top and "page / pages" at the bottom. The page count is known only
    /// when the document closes, so it is written into the shared template tpl then.
    /// </summary>
    public class HeaderEvent : PdfPageEventHelper
    {
        /// <summary>Created by savePdf right after the document opens.</summary>
        public static PdfTemplate tpl;

        private readonly BaseFont font;

        private readonly string title;

        private readonly DataTable records;

        public HeaderEvent(BaseFont font, string title, DataTable records)
        {
            this.font = font;
            this.title = title;
            this.records = records;
        }

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            PdfContentByte cb = writer.DirectContent;
            float top = document.PageSize.Height - 20;
            cb.BeginText();
            cb.SetFontAndSize(font, 8);
            cb.ShowTextAligned(Element.ALIGN_LEFT, title, document.LeftMargin + 10, top, 0);
            if (records != null && records.Rows.Count > 0)
            {
                string format = Communal.datetype + " " + Communal.timetype;
                string period = ((DateTime)records.Rows[0]["Time"]).ToString(format) + " - " + ((DateTime)records.Rows[records.Rows.Count - 1]["Time"]).ToString(format);
                cb.ShowTextAligned(Element.ALIGN_RIGHT, period, document.PageSize.Width - document.RightMargin - 10, top, 0);
            }
            string page = writer.PageNumber + " / ";
            float x = document.PageSize.Width / 2;
            cb.ShowTextAligned(Element.ALIGN_RIGHT, page, x, 12, 0);
            cb.EndText();
            cb.AddTemplate(tpl, x, 12);
        }

        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            tpl.BeginText();
            tpl.SetFontAndSize(font, 8);
            tpl.ShowText((writer.PageNumber - 1).ToString());
            tpl.EndText();
        }
    }
}
