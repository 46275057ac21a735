using LorriFen.Core.UltimateHelper;
using LorriFen.Office.Controls;
using LorriFen.Office.Controls.Interfaces;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LorriFen.Office.PowerPoint
{
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class AutoStyleIt : Microsoft.Office.Tools.AddInBase, IAutoStyleItHost
    {
        #region Methods

            #region InternalStartup()
            /// <summary>
            /// Internal Startup
            /// </summary>
            private void InternalStartup()
            {
                // Add a handler for the startup event.
                this.Startup += new System.EventHandler(AutoStyleIt_Startup);

                // Add a handler for the shutdown event.
                this.Shutdown += new System.EventHandler(AutoStyleIt_Shutdown);
            }
            #endregion

        #endregion

        #region Events

            #region AutoStyleIt_Shutdown(object sender, EventArgs e)
            /// <summary>
            /// When 'AutoStyleIt_Shutdown' occurs
            /// </summary>
            private void AutoStyleIt_Shutdown(object sender, System.EventArgs e)
            {
            }
            #endregion
    
            #region AutoStyleIt_Startup(object sender, EventArgs e)
            /// <summary>
            /// When the Application Starts
            /// </summary>
            private void AutoStyleIt_Startup(object sender, System.EventArgs e)
            {
                try
                {
                    // Create a new AutoStyleIt control
                    this.AutoStyleItControl = new AutoStyleItControl();

                    // Hook the Host Control up to this AddIn
                    this.AutoStyleItControl.AutoStyleItHost = this;
                
                    // Create a task pane with the Auto Style It control.
                    this.AutoStyleItTaskPane = CustomTaskPanes.Add(this.AutoStyleItControl, "Auto Style It 1.0.0");

                    // Show this Task Pane
                    this.AutoStyleItTaskPane.Visible = true;
                }
                catch (Exception error)
                {   
                    // Show the error 
                    String message = error.ToString();
                    
                    // Show this message to the user
                    MessageBox.Show("An error occurred loading the Auto Style It control." 
                        + Environment.NewLine + message, "Auto Style It This Error");
                }
            }
            #endregion

        #endregion

        #region Methods

            #region AutoStyle(Color selectedColor, Color normalColor, bool skipTitle)
            /// <summary>
            /// This method Auto Style
            /// </summary>
            public void AutoStyle(Color selectedColor, Color normalColor, bool skipTitle)
            {  
                // Initial value
                int slideIndex = -1;
                int originalSlideIndex = -1; 
                int duplicateCount = 0;

                // set once the style has been applied
                bool completed = false;

                // reference this instance of PowerPoint
                Microsoft.Office.Interop.PowerPoint.Application app = null;
                
                // current slide
                Slide currentSlide = null;
   
                List<SlideRange> duplicates = new List<SlideRange>();

                try
                { 
                    // Get a reference to the application
                    app = Globals.AutoStyleIt.Application;
                   
                    /// Activate
                    app.Activate();

                    // Show the cursor
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                
                    // if the view is thumbnails
                    if (app.ActiveWindow.ActivePane.ViewType == PpViewType.ppViewThumbnails)
                    {
                        // default to the Normal view
                        app.ActiveWindow.Panes[2].Activate();
                    }

                    // Select the current slide
                    currentSlide = app.ActiveWindow.View.Slide;

                    // This return value is both a reference to editing the current slide as well as a reference to the slide itself (Duhhhh!) 
                    if (currentSlide != null)
                    {
                        // If a slide is selected or the ACTIVE VIEW is in normal view
                        if (((app.ActiveWindow.ViewType == PpViewType.ppViewSlide) ||
                            (app.ActiveWindow.ViewType == PpViewType.ppViewNormal)))
                        {
                            // This isn't really necessary, but I also want a reference to the current index
                            if (currentSlide != null)
                            {
                                // Note the original slide
                                originalSlideIndex = currentSlide.SlideIndex;

                                // Call this method to duplicate and style the current slide
                                duplicates = DuplicateAndStyleCurrentSlide(app, currentSlide, selectedColor, normalColor, skipTitle);

                                // If duplicates were made
                                if (ListHelper.HasOneOrMoreItems(duplicates))
                                {
                                    // Set the starting slide position
                                    slideIndex = currentSlide.SlideIndex;

                                    // Iterate the collection of SlideRange objects
                                    foreach (SlideRange range in duplicates)
                                    {
                                        // increment the numbers
                                        slideIndex = slideIndex + 1;
                                        duplicateCount = duplicateCount + 1;

                                        // Go to this slide index
                                        app.ActiveWindow.View.GotoSlide(slideIndex);

                                        // Select the slide
                                        currentSlide = app.ActiveWindow.View.Slide;

                                        // Style the slide
                                        StyleSlide(app, currentSlide, duplicateCount, selectedColor, normalColor, skipTitle);
                                    }
                                }

                                if (originalSlideIndex > 0)
                                {
                                    // Finally, start back on the first slide
                                    app.ActiveWindow.View.GotoSlide(originalSlideIndex );
                                }

                                // the style has been applied
                                completed = true;
                            }
                        }
                        else
                        {
                            MessageBoxHelper.ShowMessage("You must have a slide selected to 'Auto Style It'. Select a slide and try again.",
                                "Selected Slide Required", System.Windows.Forms.MessageBoxButtons.OK, 
                                System.Windows.Forms.MessageBoxIcon.Warning); 
                        }
                            
                    }
                }
                catch(Exception error)
                {
                    // Show the error 
                    String stackTrace = error.ToString();
                    
                    // Show this message to the user
                    MessageBoxHelper.ShowMessage("An error occurred applying style to the current slide." 
                        + Environment.NewLine + stackTrace, "Auto Style It Error", 
                        System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning); 
                }
                finally
                {
                    // Clean up after the main monkey
                    app = null;
                    currentSlide = null;
                    duplicates = null;

                    // Show the user we are finished
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                
                    // Show the user the process has completed, if it has
                    if (completed) MessageBoxHelper.ShowMessage("'Auto Style' has completed successfully.",
                                "Auto Style It Complete", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Warning); 
                }
            }
            #endregion

            #region CreateRGB(Color color)
            /// <summary>
            /// This method returns the RGB color
            /// </summary>
            private int CreateRGB(Color color)
            {
                // Initial value
                int globalColor = 0;

                // PowerPoint reverses the R and B for some reason
                int oldBColor = color.B;
                int oldRColor = color.R;
                int oldGColor = color.G;

                // Set this value
                globalColor = System.Drawing.Color.FromArgb(oldBColor, oldGColor, oldRColor).ToArgb();

                // return value
                return globalColor;
            }
            #endregion

            #region DuplicateAndStyleCurrentSlide(Application app, Slide currentSlide, Color selectedColor, Color normalColor, bool skipTitle)
            /// <summary>
            /// This method styles the current slide with its first paragraph selected, and returns the Duplicate Slides
            /// </summary>
            private List<SlideRange> DuplicateAndStyleCurrentSlide(Microsoft.Office.Interop.PowerPoint.Application app, Slide currentSlide, Color selectedColor, Color normalColor, bool skipTitle)
            {
                // get the paragraphs of the current slide
                Microsoft.Office.Core.TextRange2 paragraphs = GetParagraphs(currentSlide, skipTitle);

                // style the current slide with the first paragraph selected
                StyleParagraphs(app, paragraphs, 0, selectedColor, normalColor);

                // return one duplicate for each other paragraph
                return DuplicateSlides(paragraphs, currentSlide);
            }
            #endregion

            #region DuplicateSlides(TextRange2 paragraphs, Slide slideToDuplicate)
            /// <summary>
            /// This method returns the Duplicate Slides
            /// </summary>
            private List<SlideRange> DuplicateSlides(Microsoft.Office.Core.TextRange2 paragraphs, Microsoft.Office.Interop.PowerPoint.Slide slideToDuplicate)
            {
                // initial value
                List<SlideRange> duplicateSlides = new List<SlideRange>();

                // verify everything is valid
                if ((paragraphs != null) && (slideToDuplicate != null))
                {
                    // get the number of paragraphs
                    int slidesToMake = paragraphs.Count;

                    // subtract one because the current slide is already there
                    slidesToMake = slidesToMake - 1;
                    
                    // if any slides need to be made
                    if (slidesToMake > 0)
                    {
                        // Iterate the collection of slidesToMake instances
                        for (int x = 0; x < slidesToMake; x++)
                        {
                            // Create a new slide that is a copy of the current one
                            SlideRange dupSlide = slideToDuplicate.Duplicate();

                            // add these to a collection
                            duplicateSlides.Add(dupSlide);
                        }
                    }
                }

                // return value
                return duplicateSlides;
            }
            #endregion

            #region GetParagraphs(Slide slide, bool skipTitle)
            /// <summary>
            /// This method returns the Paragraphs of the first shape with text, passing over the title if skipTitle is true
            /// </summary>
            private Microsoft.Office.Core.TextRange2 GetParagraphs(Slide slide, bool skipTitle)
            {
                // initial value
                Microsoft.Office.Core.TextRange2 paragraphs = null;

                // Iterate the collection of Shape objects
                foreach (Shape shape in slide.Shapes)
                {
                    // set this flag
                    bool isTitle = ((slide.Shapes.HasTitle == MsoTriState.msoTrue) && (shape == slide.Shapes.Title));

                    // if this shape has text and is not a title to skip
                    if ((shape.HasTextFrame == MsoTriState.msoTrue) && (!skipTitle || !isTitle))
                    {
                        // set the return value
                        paragraphs = shape.TextFrame2.TextRange.Paragraphs;

                        // only the first shape is styled
                        break;
                    }
                }

                // return value
                return paragraphs;
            }
            #endregion

            #region InvertColor(Color colorToInvert)
            /// <summary>
            /// This method returns the Invert Color
            /// </summary>
            private Color InvertColor(Color colorToInvert)
            {
                // return value
                 Color returnValue = Color.FromArgb(colorToInvert.ToArgb() ^ 0xffffff);


                // return value
                return returnValue;
            }
            #endregion

            #region SelectParagraph(Application app, TextRange2 paragraph, bool selected, Color selectedColor, Color normalColor)
            /// <summary>
            /// This method returns the Select Paragraph
            /// </summary>
            private void SelectParagraph(Microsoft.Office.Interop.PowerPoint.Application app, Microsoft.Office.Core.TextRange2 paragraph, bool selected, Color selectedColor, Color normalColor)
            {
                // Select this paragraph
                paragraph.Select();

                // if this paragraph is selected 
                if (selected)
                {
                    // use the selected color
                    app.ActiveWindow.Selection.TextRange.Font.Color.RGB = CreateRGB(selectedColor);
                } // endif
                else
                {
                    // Use the normal color
                    app.ActiveWindow.Selection.TextRange.Font.Color.RGB = CreateRGB(normalColor);
                }
                // clear the selection
                app.ActiveWindow.Selection.Unselect();
            }
            #endregion

            #region StyleParagraphs(Application app, TextRange2 paragraphs, int selectedParagraphIndex, Color selectedColor, Color normalColor)
            /// <summary>
            /// This method returns the Style Paragraphs
            /// </summary>
            private void StyleParagraphs(Microsoft.Office.Interop.PowerPoint.Application app, Microsoft.Office.Core.TextRange2 paragraphs, int selectedParagraphIndex, Color selectedColor, Color normalColor)
            {
                // verify everything is valid
                if ((paragraphs != null) && (app != null))
                {
                    // The current paragraph index
                    int currentParagraphIndex = -1;

                    // Iterate the collection of TextRange2 objects
                    foreach (Microsoft.Office.Core.TextRange2 paragraph in paragraphs)
                    {
                        // increment the paragraph counter
                        currentParagraphIndex++;

                        // set this flag
                        bool selected = (currentParagraphIndex == selectedParagraphIndex);

                        // Select and style this paragraph
                        this.SelectParagraph(app, paragraph, selected, selectedColor, normalColor);
                    } //// end foreach TextRange2 object
                }
            }
            #endregion

            #region StyleSlide(Application app, Slide slide, int selectedParagraphIndex, Color selectedColor, Color normalColor, bool skipTitle)
            /// <summary>
            /// This method styles the Slide with the paragraph at selectedParagraphIndex selected
            /// </summary>
            private void StyleSlide(Microsoft.Office.Interop.PowerPoint.Application app, Slide slide, int selectedParagraphIndex, Color selectedColor, Color normalColor, bool skipTitle)
            {
                // get the paragraphs of this slide
                Microsoft.Office.Core.TextRange2 paragraphs = GetParagraphs(slide, skipTitle);

                // style them with this paragraph selected
                StyleParagraphs(app, paragraphs, selectedParagraphIndex, selectedColor, normalColor);
            }
            #endregion

        #endregion

        #region Generated Methods

            #region Initialize()
            /// <summary>
            /// Initialize
            /// </summary>
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCode]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protected override void Initialize()
            {
                base.Initialize();
                this.Application = this.GetHostItem<Microsoft.Office.Interop.PowerPoint.Application>(typeof(Microsoft.Office.Interop.PowerPoint.Application), "Application");
                Globals.AutoStyleIt = this;
                System.Windows.Forms.Application.EnableVisualStyles();
                this.InitializeCachedData();
                this.InitializeControls();
                this.InitializeComponents();
                this.InitializeData();
            }
            #endregion

            #region FinishInitialization()
            /// <summary>
            /// Finish Initialization
            /// </summary>
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCode]
            protected override void FinishInitialization()
            {
                this.InternalStartup();
                this.OnStartup();
            }
            #endregion

            #region InitializeDataBindings()
            /// <summary>
            /// Initialize Data Bindings
            /// </summary>
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCode]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protected override void InitializeDataBindings()
            {
                this.BeginInitialization();
                this.BindToData();
                this.EndInitialization();
            }
            #endregion

            #region InitializeCachedData()
            /// <summary>
            /// Initialize Cached Data
            /// </summary>
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCode]
            private void InitializeCachedData()
            {
                if (this.DataHost == null)
                {
                    return;
                }
                if (((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).IsCacheInitialized)
                {
                    ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).FillCachedData(this);
                }
            }
            #endregion

            #region InitializeData()
            /// <summary>
            /// Initialize Data
            /// </summary>
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCode]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private void InitializeData()
            {
            }
            #endregion

            #region BindToData()
            /// <summary>
            /// Bind To Data
            /// </summary>
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCode]
            private void BindToData()
            {
            }
            #endregion

            #region StartCaching(string MemberName)
            /// <summary>
            /// Start Caching
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            [System.Diagnostics.DebuggerNonUserCode]
            private void StartCaching(string MemberName)
            {
                ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).StartCaching(this, MemberName);
            }
            #endregion

            #region StopCaching(string MemberName)
            /// <summary>
            /// Stop Caching
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            private void StopCaching(string MemberName)
            {
                ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).StopCaching(this, MemberName);
            }
            #endregion

            #region IsCached(string MemberName)
            /// <summary>
            /// Is Cached
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            [System.Diagnostics.DebuggerNonUserCode]
            private bool IsCached(string MemberName)
            {
                return ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).IsCached(this, MemberName);
            }
            #endregion

            #region BeginInitialization()
            /// <summary>
            /// Begin Initialization
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
            private void BeginInitialization()
            {
                this.BeginInit();
                this.CustomTaskPanes.BeginInit();
            }
            #endregion

            #region EndInitialization()
            /// <summary>
            /// End Initialization
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
            private void EndInitialization()
            {
                this.CustomTaskPanes.EndInit();
                this.EndInit();
            }
            #endregion

            #region InitializeControls()
            /// <summary>
            /// Initialize Controls
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
            private void InitializeControls()
            {
                this.CustomTaskPanes = Globals.Factory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
            }
            #endregion

            #region InitializeComponents()
            /// <summary>
            /// Initialize Components
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCode]
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
            private void InitializeComponents()
            {
            }
            #endregion

            #region NeedsFill(string MemberName)
            /// <summary>
            /// Needs Fill
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
            private bool NeedsFill(string MemberName)
            {
                return ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).NeedsFill(this, MemberName);
            }
            #endregion

            #region OnShutdown()
            /// <summary>
            /// On Shutdown
            /// </summary>
            [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCode]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protected override void OnShutdown()
            {
                ((System.IDisposable)this.CustomTaskPanes).Dispose();
                base.OnShutdown();
            }
            #endregion

        #endregion

        #region Properties

            #region AutoStyleItControl
            /// <summary>
            /// This property gets or sets the value for 'AutoStyleItControl'.
            /// </summary>
            public LorriFen.Office.Controls.AutoStyleItControl AutoStyleItControl
            {
                get { return autoStyleItControl; }
                set { autoStyleItControl = value; }
            }
            #endregion

            #region AutoStyleItTaskPane
            /// <summary>
            /// This property gets or sets the value for 'AutoStyleItTaskPane'.
            /// </summary>
            public Microsoft.Office.Tools.CustomTaskPane AutoStyleItTaskPane
            {
                get { return autoStyleItTaskPane; }
                set { autoStyleItTaskPane = value; }
            }
            #endregion

            #region HasAutoStyleItControl
            /// <summary>
            /// This property returns true if the 'AutoStyleItControl' exists.
            /// </summary>
            public bool HasAutoStyleItControl
            {
                get
                {
                    // initial value
                    bool hasAutoStyleItControl = (this.AutoStyleItControl != null);

                    // return value
                    return hasAutoStyleItControl;
                }
            }
            #endregion

        #endregion
    }
}
