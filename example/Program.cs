// The host's part, standing in for PowerPoint: opens a text file (first line the title, each further line
// one paragraph) as a one-slide presentation, loads the add-in, runs while its task pane's window is open,
// then unloads it and prints every slide's paragraphs with their colours.
using LorriFen.Office.PowerPoint;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        string[] lines = File.ReadAllLines(args[0]);
        Presentation presentation = new Presentation(new Slide(new Shape(lines[0]), new Shape(lines.Skip(1).ToArray())));
        ServiceContainer services = new ServiceContainer();
        services.AddService(typeof(Application), new Application(presentation));

        AutoStyleIt addIn = new AutoStyleIt(new Microsoft.Office.Tools.Factory(), services);
        addIn.RunStartup();
        System.Windows.Forms.Application.Run(addIn.AutoStyleItTaskPane.Control.FindForm());
        addIn.RunShutdown();

        foreach (Slide slide in presentation.Slides)
        {
            Console.WriteLine("Slide " + slide.SlideIndex);
            foreach (Shape shape in slide.Shapes.Where(shape => shape.HasTextFrame == MsoTriState.msoTrue))
                foreach (TextRange2 paragraph in shape.TextFrame2.TextRange.Paragraphs)
                {
                    int rgb = paragraph.Font.Color.RGB;
                    Console.WriteLine($"  {paragraph.Text}  #{rgb & 0xFF:X2}{(rgb >> 8) & 0xFF:X2}{(rgb >> 16) & 0xFF:X2}");
                }
        }
    }
}
