/*
 * Stand-in for the iTextSharp 5 API over iTextSharp.LGPLv2.Core: the iTextSharp.text.pdf members
 * that the program's PDF reports and receipt use (PdfWriter.GetInstance, PdfPTable, PdfPCell). Each
 * type wraps the matching object of iTextSharp.LGPLv2.Core (referenced under the extern alias
 * lgpl), which writes the PDF.
 */
extern alias lgpl;

using System.IO;
using iTextSharp.text;
using LgplPdf = lgpl::iTextSharp.text.pdf;

namespace iTextSharp.text.pdf
{
    public class PdfWriter
    {
        internal readonly LgplPdf.PdfWriter Real;

        private PdfWriter(LgplPdf.PdfWriter real)
        {
            Real = real;
        }

        /// <summary>
        /// Liga o documento ao stream; o que se adiciona entre Open e Close vai para ele.
        /// </summary>
        public static PdfWriter GetInstance(Document document, Stream os)
        {
            return new PdfWriter(LgplPdf.PdfWriter.GetInstance(document.Real, os));
        }
    }

    public class PdfPTable : IElement, IElementoReal
    {
        internal readonly LgplPdf.PdfPTable Real;

        public PdfPTable(int numColumns)
        {
            Real = new LgplPdf.PdfPTable(numColumns);
        }

        lgpl::iTextSharp.text.IElement IElementoReal.Real => Real;

        public float WidthPercentage
        {
            get => Real.WidthPercentage;
            set => Real.WidthPercentage = value;
        }

        public void SetWidths(float[] relativeWidths)
        {
            Real.SetWidths(relativeWidths);
        }

        public void AddCell(PdfPCell cell)
        {
            Real.AddCell(cell.Celula);
        }
    }

    public class PdfPCell : Rectangle
    {
        private readonly Phrase frase;

        public PdfPCell() : base(new LgplPdf.PdfPCell())
        {
        }

        public PdfPCell(Phrase phrase) : base(new LgplPdf.PdfPCell(phrase.Real))
        {
            frase = phrase;
        }

        internal LgplPdf.PdfPCell Celula => (LgplPdf.PdfPCell)Real;

        public Phrase Phrase => frase;

        public int HorizontalAlignment
        {
            get => Celula.HorizontalAlignment;
            set => Celula.HorizontalAlignment = value;
        }

        public int VerticalAlignment
        {
            get => Celula.VerticalAlignment;
            set => Celula.VerticalAlignment = value;
        }

        public float Padding
        {
            set => Celula.Padding = value;
        }

        public int Colspan
        {
            get => Celula.Colspan;
            set => Celula.Colspan = value;
        }
    }
}
