// Stand-in for PowerPoint's object model (Microsoft.Office.Interop.PowerPoint, Microsoft.Office.Core), not the
// real one: a presentation is an ordered list of slides whose shapes hold coloured paragraphs, shown in one
// document window with a view, two panes (1 thumbnails, 2 slide) and a text selection.
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// The real PpViewType has more members, and its members carry other numeric values
    /// (ppViewSlide is 1 there, not 0).
    /// </summary>
    public enum PpViewType { ppViewSlide, ppViewNormal, ppViewSlideSorter, ppViewThumbnails }

    public class Application
    {
        /// <summary>
        /// PowerPoint's Application is not built from a presentation; this stub links the one given
        /// presentation to itself and opens its single window here.
        /// </summary>
        public Application(Presentation presentation)
        {
            presentation.Application = this;
            ActiveWindow = new DocumentWindow(presentation);
        }

        public DocumentWindow ActiveWindow { get; }

        // The stand-in has no window of its own to bring to the front.
        public void Activate() { }
    }

    public class Presentation
    {
        public Presentation(params Slide[] slides)
        {
            // Slides here is a List indexed from 0, whereas PowerPoint's Slides collection is
            // indexed from 1; SlideIndex and GotoSlide still count from 1.
            Slides = slides.ToList();
            Slides.ForEach(slide => slide.Parent = this);
        }

        public Application Application { get; internal set; }
        public List<Slide> Slides { get; }
    }

    public class DocumentWindow
    {
        internal DocumentWindow(Presentation presentation)
        {
            View = new View(presentation);
            Panes = new Panes(this);
            ActivePane = Panes[2];
        }

        public PpViewType ViewType { get; set; } = PpViewType.ppViewNormal;
        public View View { get; }
        public Panes Panes { get; }
        public Pane ActivePane { get; internal set; }
        public Selection Selection { get; } = new Selection();
    }

    public class Panes
    {
        readonly Pane[] panes;

        internal Panes(DocumentWindow window)
        {
            panes = new[] { new Pane(window, PpViewType.ppViewThumbnails), new Pane(window, PpViewType.ppViewSlide) };
        }

        public Pane this[int index] => panes[index - 1];
    }

    public class Pane
    {
        readonly DocumentWindow window;

        internal Pane(DocumentWindow window, PpViewType viewType)
        {
            this.window = window;
            ViewType = viewType;
        }

        public PpViewType ViewType { get; }

        public void Activate() => window.ActivePane = this;
    }

    public class View
    {
        readonly Presentation presentation;

        internal View(Presentation presentation)
        {
            this.presentation = presentation;
            Slide = presentation.Slides[0];
        }

        public Slide Slide { get; private set; }

        public void GotoSlide(int index) => Slide = presentation.Slides[index - 1];
    }

    public class Selection
    {
        public TextRange2 TextRange { get; internal set; }

        public void Unselect() => TextRange = null;
    }

    public class Slide
    {
        public Slide(Shape title, params Shape[] body)
        {
            Shapes = new Shapes(title, body);
            foreach (Shape shape in Shapes.Where(shape => shape.HasTextFrame == MsoTriState.msoTrue))
                foreach (TextRange2 paragraph in shape.TextFrame2.TextRange)
                    paragraph.Slide = this;
        }

        public Presentation Parent { get; internal set; }
        /// <summary>
        /// As with Slides, this list counts from 0, while PowerPoint's Shapes collection counts
        /// from 1.
        /// </summary>
        public Shapes Shapes { get; }
        public int SlideIndex => Parent.Slides.IndexOf(this) + 1;

        // Inserts a copy of this slide, its shapes and their coloured paragraphs, right after it.
        public SlideRange Duplicate()
        {
            Slide copy = new Slide(Shapes.Title?.Copy(), Shapes.Where(shape => shape != Shapes.Title).Select(shape => shape.Copy()).ToArray());
            copy.Parent = Parent;
            Parent.Slides.Insert(SlideIndex, copy);
            return new SlideRange { copy };
        }
    }

    public class SlideRange : List<Slide> { }

    public class Shapes : List<Shape>
    {
        internal Shapes(Shape title, Shape[] body)
        {
            if (title != null) Add(title);
            AddRange(body);
            Title = title;
        }

        public MsoTriState HasTitle => Title == null ? MsoTriState.msoFalse : MsoTriState.msoTrue;
        public Shape Title { get; }
    }

    // A shape given no paragraphs holds no text, as a picture does.
    public class Shape
    {
        public Shape(params string[] paragraphs)
        {
            if (paragraphs.Length > 0) TextFrame2 = new TextFrame2(paragraphs.Select(text => new TextRange2(text, 0)));
        }

        public MsoTriState HasTextFrame => TextFrame2 == null ? MsoTriState.msoFalse : MsoTriState.msoTrue;
        public TextFrame2 TextFrame2 { get; private set; }

        internal Shape Copy() => new Shape { TextFrame2 = TextFrame2?.Copy() };
    }

    public class Font
    {
        internal Font(TextRange2 range) { Color = new ColorFormat(range); }

        public ColorFormat Color { get; }
    }

    // The colour of a range's paragraphs: set on each of them, read from the first.
    public class ColorFormat
    {
        readonly IEnumerable<TextRange2> paragraphs;

        internal ColorFormat(TextRange2 range) { paragraphs = range.Cast<TextRange2>(); }

        public int RGB
        {
            get => paragraphs.First().Rgb;
            set { foreach (TextRange2 paragraph in paragraphs) paragraph.Rgb = value; }
        }
    }
}

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Only two members exist here; the real MsoTriState also has msoCTrue, msoTriStateMixed and
    /// msoTriStateToggle.
    /// </summary>
    public enum MsoTriState { msoFalse = 0, msoTrue = -1 }

    public class TextFrame2
    {
        internal TextFrame2(IEnumerable<TextRange2> paragraphs) { TextRange = new TextRange2(paragraphs.ToList()); }

        public TextRange2 TextRange { get; }

        internal TextFrame2 Copy() => new TextFrame2(TextRange.Cast<TextRange2>().Select(paragraph => new TextRange2(paragraph.Text, paragraph.Rgb)));
    }

    // A range of whole paragraphs; a single paragraph holds its text and colour.
    public class TextRange2 : IEnumerable
    {
        readonly List<TextRange2> paragraphs;

        internal TextRange2(string text, int rgb)
        {
            Text = text;
            Rgb = rgb;
            paragraphs = new List<TextRange2> { this };
        }

        internal TextRange2(List<TextRange2> paragraphs) { this.paragraphs = paragraphs; }

        internal int Rgb { get; set; }
        internal Slide Slide { get; set; }
        public int Count => paragraphs.Count;
        public Font Font => new Font(this);
        public TextRange2 Paragraphs => this;
        public string Text { get; }

        public IEnumerator GetEnumerator() => paragraphs.GetEnumerator();

        public void Select() => Slide.Parent.Application.ActiveWindow.Selection.TextRange = this;
    }
}
