/*
 * Stand-in for the iTextSharp 5 API over iTextSharp.LGPLv2.Core: the iTextSharp.text members that
 * the program's PDF reports and receipt use (Document, PageSize, Paragraph, Phrase, Chunk, Font
 * with Font.FontFamily, FontFactory, BaseColor, Element, Image). Each type wraps the matching
 * object of iTextSharp.LGPLv2.Core (the 4.1.6 object model, referenced under the extern alias
 * lgpl), which does the PDF work.
 */
extern alias lgpl;

using System.Drawing;
using Lgpl = lgpl::iTextSharp.text;

namespace iTextSharp.text
{
    public interface IElement
    {
    }

    /// <summary>
    /// O objeto da biblioteca que um elemento embrulha; Document.Add e Phrase.Add o entregam a ela.
    /// </summary>
    internal interface IElementoReal
    {
        Lgpl.IElement Real { get; }
    }

    /// <summary>
    /// Element is a class here holding three alignment constants; in iTextSharp 5 it is an
    /// interface with many more, such as ALIGN_RIGHT and ALIGN_JUSTIFIED.
    /// </summary>
    public class Element
    {
        public const int ALIGN_LEFT = Lgpl.Element.ALIGN_LEFT;
        public const int ALIGN_CENTER = Lgpl.Element.ALIGN_CENTER;
        public const int ALIGN_MIDDLE = Lgpl.Element.ALIGN_MIDDLE;
    }

    public class Rectangle : Element, IElement, IElementoReal
    {
        internal readonly Lgpl.Rectangle Real;

        /// <summary>
        /// The constructor is internal, so other code cannot build a page size the way iTextSharp
        /// 5's public Rectangle constructors allow; only PageSize.A4 and the wrapping types make
        /// one.
        /// </summary>
        internal Rectangle(Lgpl.Rectangle real)
        {
            Real = real;
        }

        Lgpl.IElement IElementoReal.Real => Real;

        public BaseColor BackgroundColor
        {
            get => Real.BackgroundColor == null ? null : new BaseColor(Real.BackgroundColor);
            set => Real.BackgroundColor = value?.Real;
        }
    }

    public static class PageSize
    {
        public static readonly Rectangle A4 = new Rectangle(Lgpl.PageSize.A4);
    }

    public class Document
    {
        internal readonly Lgpl.Document Real;

        public Document(Rectangle pageSize)
        {
            Real = new Lgpl.Document(pageSize.Real);
        }

        public void Open()
        {
            Real.Open();
        }

        /// <summary>
        /// The element is cast to IElementoReal, so an IElement built outside these wrappers throws
        /// InvalidCastException here and in Phrase.Add, whereas iTextSharp 5 accepts any IElement.
        /// </summary>
        public bool Add(IElement element)
        {
            return Real.Add(((IElementoReal)element).Real);
        }

        public void Close()
        {
            Real.Close();
        }
    }

    public class BaseColor
    {
        public static readonly BaseColor BLACK = new BaseColor(0, 0, 0);

        internal readonly Lgpl.BaseColor Real;

        internal BaseColor(Lgpl.BaseColor real)
        {
            Real = real;
        }

        public BaseColor(int red, int green, int blue)
        {
            Real = new Lgpl.BaseColor(red, green, blue);
        }

        public BaseColor(Color color)
        {
            Real = new Lgpl.BaseColor(color);
        }
    }

    public class Font
    {
        /// <summary>
        /// Only HELVETICA and UNDEFINED exist here; iTextSharp 5's FontFamily also has COURIER,
        /// TIMES_ROMAN, SYMBOL and ZAPFDINGBATS.
        /// </summary>
        public enum FontFamily
        {
            HELVETICA = Lgpl.Font.HELVETICA,
            UNDEFINED = Lgpl.Font.UNDEFINED
        }

        public const int NORMAL = Lgpl.Font.NORMAL;
        public const int BOLD = Lgpl.Font.BOLD;

        internal readonly Lgpl.Font Real;

        internal Font(Lgpl.Font real)
        {
            Real = real;
        }

        public Font()
        {
            Real = new Lgpl.Font();
        }

        public Font(FontFamily family, float size)
        {
            Real = new Lgpl.Font((int)family, size);
        }

        public Font(FontFamily family, float size, int style)
        {
            Real = new Lgpl.Font((int)family, size, style);
        }

        public Font(FontFamily family, float size, int style, BaseColor color)
        {
            Real = new Lgpl.Font((int)family, size, style, color?.Real);
        }

        public BaseColor Color
        {
            get => Real.Color == null ? null : new BaseColor(Real.Color);
            set => Real.Color = value?.Real;
        }
    }

    public static class FontFactory
    {
        public static Font GetFont(string fontname, float size, BaseColor color)
        {
            return new Font(Lgpl.FontFactory.GetFont(fontname, size, color?.Real));
        }
    }

    public class Chunk : IElement, IElementoReal
    {
        internal readonly Lgpl.Chunk Real;

        public Chunk(string content, Font font)
        {
            Real = new Lgpl.Chunk(content, font.Real);
        }

        Lgpl.IElement IElementoReal.Real => Real;
    }

    public class Phrase : IElement, IElementoReal
    {
        internal readonly Lgpl.Phrase Real;

        internal Phrase(Lgpl.Phrase real)
        {
            Real = real;
        }

        public Phrase(string phrase)
        {
            Real = new Lgpl.Phrase(phrase);
        }

        public Phrase(string phrase, Font font)
        {
            Real = new Lgpl.Phrase(phrase, font.Real);
        }

        Lgpl.IElement IElementoReal.Real => Real;

        /// <summary>
        /// A fonte da frase é o mesmo objeto que os seus pedaços usam: mudar a sua cor muda a do texto.
        /// </summary>
        public Font Font => new Font(Real.Font);

        public bool Add(IElement element)
        {
            return Real.Add(((IElementoReal)element).Real);
        }
    }

    public class Paragraph : Phrase
    {
        public Paragraph() : base(new Lgpl.Paragraph())
        {
        }

        public Paragraph(string phrase) : base(new Lgpl.Paragraph(phrase))
        {
        }

        public Paragraph(string phrase, Font font) : base(new Lgpl.Paragraph(phrase, font.Real))
        {
        }

        private Lgpl.Paragraph Paragrafo => (Lgpl.Paragraph)Real;

        public int Alignment
        {
            get => Paragrafo.Alignment;
            set => Paragrafo.Alignment = value;
        }

        public float SpacingBefore
        {
            get => Paragrafo.SpacingBefore;
            set => Paragrafo.SpacingBefore = value;
        }

        public float SpacingAfter
        {
            get => Paragrafo.SpacingAfter;
            set => Paragrafo.SpacingAfter = value;
        }
    }

    public class Image : Rectangle
    {
        private Image(Lgpl.Image real) : base(real)
        {
        }

        private Lgpl.Image Imagem => (Lgpl.Image)Real;

        public static Image GetInstance(string filename)
        {
            return new Image(Lgpl.Image.GetInstance(filename));
        }

        public void ScaleToFit(float fitWidth, float fitHeight)
        {
            Imagem.ScaleToFit(fitWidth, fitHeight);
        }

        public float SpacingBefore
        {
            get => Imagem.SpacingBefore;
            set => Imagem.SpacingBefore = value;
        }

        public float SpacingAfter
        {
            get => Imagem.SpacingAfter;
            set => Imagem.SpacingAfter = value;
        }

        public int Alignment
        {
            get => Imagem.Alignment;
            set => Imagem.Alignment = value;
        }
    }
}
