/*
 * Each test loads the add-in against the stub PowerPoint and then checks what a button press did.
 * Start wraps the test's presentation in an Application, registers it as a service unless told not
 * to, and runs startup. PressAutoStyleIt clicks the pane's button and collects the captions of the
 * message boxes it raises, then unloads the add-in. Colors and Rgb turn the slides and the
 * control's colours into plain integers, so the expected results can be written as arrays.
 */
using LorriFen.Office.Controls;
using LorriFen.Office.PowerPoint;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using Xunit;
using Forms = System.Windows.Forms;

public class AutoStyleItTests
{
    const string Complete = "Auto Style It Complete";
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from this one slide: a title
    /// and three body paragraphs, all with colour 0.
    /// </summary>
    Presentation presentation = new Presentation(new Slide(new Shape("Title"), new Shape("One", "Two", "Three")));
    Application app;

    // Loads the add-in as the host does; with no PowerPoint, GetHostItem finds no application.
    AutoStyleIt Start(bool withPowerPoint = true)
    {
        ServiceContainer services = new ServiceContainer();
        app = new Application(presentation);
        if (withPowerPoint) services.AddService(typeof(Application), app);
        AutoStyleIt addIn = new AutoStyleIt(new Microsoft.Office.Tools.Factory(), services);
        addIn.RunStartup();
        return addIn;
    }

    // Presses the pane's "Auto Style It" button, closes each message box and returns their captions.
    static List<string> PressAutoStyleIt(AutoStyleIt addIn)
    {
        List<string> captions = new List<string>();
        // PerformClick returns only after any message box it opens is closed. The modal box runs
        // its own message loop, so this timer's ticks still fire every 50 ms and close the box.
        Forms.Timer timer = new Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            // The list is copied first because closing a form removes it from OpenForms while the
            // loop runs.
            foreach (Forms.Form box in Forms.Application.OpenForms.Cast<Forms.Form>().Where(form => form.Modal).ToList())
            {
                captions.Add(box.Text);
                box.Close();
            }
        };
        timer.Start();
        ((Forms.Button)addIn.AutoStyleItControl.Controls["AutoStyleItButton"]).PerformClick();
        timer.Stop();
        addIn.RunShutdown();
        return captions;
    }

    static Color ColorOf(AutoStyleItControl control, string button) => control.Controls[button].BackColor;

    // The colours of each slide's paragraphs, title first, as PowerPoint's 0xBBGGRR.
    int[][] Colors() => presentation.Slides.Select(slide => slide.Shapes.SelectMany(shape => shape.TextFrame2.TextRange.Cast<TextRange2>())
        .Select(paragraph => paragraph.Font.Color.RGB & 0xFFFFFF).ToArray()).ToArray();

    /// <summary>
    /// Red goes in the low byte: Orange (255, 165, 0) gives 0x00A5FF.
    /// </summary>
    static int Rgb(Color color) => color.R | color.G << 8 | color.B << 16;

    [Fact]
    public void LoadShowsThePaneWithTheControlHostedByTheAddIn()
    {
        AutoStyleIt addIn = Start();
        Assert.True(addIn.AutoStyleItTaskPane.Visible);
        Assert.Equal("Auto Style It 1.0.0", addIn.AutoStyleItTaskPane.Title);
        AutoStyleItControl control = Assert.IsType<AutoStyleItControl>(addIn.AutoStyleItTaskPane.Control);
        Assert.Same(addIn, control.AutoStyleItHost);
        // The designer's defaults, DodgerBlue and Gray, must differ, or the highlight tests could
        // not tell the selected colour from the normal one.
        Assert.NotEqual(ColorOf(control, "SelectedColorButton"), ColorOf(control, "NormalColorButton"));
    }

    [Fact]
    public void ShutdownDisposesThePane()
    {
        AutoStyleIt addIn = Start();
        addIn.RunShutdown();
        Assert.False(addIn.AutoStyleItTaskPane.Visible);
        Assert.True(addIn.AutoStyleItControl.IsDisposed);
    }

    [Fact]
    public void AutoStyleItMakesOneSlidePerParagraphEachHighlightingItsOwn()
    {
        AutoStyleIt addIn = Start();
        addIn.AutoStyleItControl.Controls["SelectedColorButton"].BackColor = Color.Orange;
        int selected = Rgb(Color.Orange), normal = Rgb(ColorOf(addIn.AutoStyleItControl, "NormalColorButton"));

        Assert.Equal(new[] { Complete }, PressAutoStyleIt(addIn));
        Assert.Equal(new[] { 1, 2, 3 }, presentation.Slides.Select(slide => slide.SlideIndex));
        // Skip Title is checked by default, so each title keeps colour 0. Slide k gets the
        // selected colour on its k-th body paragraph and the normal colour on the rest.
        Assert.Equal(new[]
        {
            new[] { 0, selected, normal, normal },
            new[] { 0, normal, selected, normal },
            new[] { 0, normal, normal, selected },
        }, Colors());
        Assert.Equal(1, app.ActiveWindow.View.Slide.SlideIndex);
    }

    [Fact]
    public void AViewOtherThanSlideOrNormalIsRefusedNotReportedCompleteAndNothingChanges()
    {
        AutoStyleIt addIn = Start();
        // Slide sorter is neither the slide view nor the normal view.
        app.ActiveWindow.ViewType = PpViewType.ppViewSlideSorter;
        Assert.Equal(new[] { "Selected Slide Required" }, PressAutoStyleIt(addIn));
        Assert.Equal(new[] { new[] { 0, 0, 0, 0 } }, Colors());
    }

    [Fact]
    public void FromTheThumbnailsPaneTheSlidePaneIsActivatedAndTheSlideStyled()
    {
        AutoStyleIt addIn = Start();
        // Pane 1 is the thumbnails pane, because panes are indexed from 1.
        app.ActiveWindow.Panes[1].Activate();
        Assert.Equal(new[] { Complete }, PressAutoStyleIt(addIn));
        Assert.Same(app.ActiveWindow.Panes[2], app.ActiveWindow.ActivePane);
        Assert.Equal(3, presentation.Slides.Count);
    }

    [Fact]
    public void WithoutSkipTitleOnlyTheTitleIsStyledAndNothingDuplicated()
    {
        AutoStyleIt addIn = Start();
        ((Forms.CheckBox)addIn.AutoStyleItControl.Controls["SkipTitleCheckBox"]).Checked = false;
        int selected = Rgb(ColorOf(addIn.AutoStyleItControl, "SelectedColorButton"));
        Assert.Equal(new[] { Complete }, PressAutoStyleIt(addIn));
        // With Skip Title unchecked, only the title takes the selected colour. The single inner
        // array shows that no slide was added.
        Assert.Equal(new[] { new[] { selected, 0, 0, 0 } }, Colors());
    }

    [Fact]
    public void AnErrorIsShownAndNotReportedComplete()
    {
        AutoStyleIt addIn = Start(withPowerPoint: false);
        // The error box must be the only caption, so Complete must not follow it.
        Assert.Equal(new[] { "Auto Style It Error" }, PressAutoStyleIt(addIn));
        Assert.Equal(new[] { new[] { 0, 0, 0, 0 } }, Colors());
    }
}
