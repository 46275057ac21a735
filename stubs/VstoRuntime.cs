// Stand-in for the VSTO runtime (Microsoft.Office.Tools), not the real one: the add-in's base class with
// a public entry point for its host, the factory, and custom task panes, each shown in a window of its own.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index) { }
    }
}

namespace Microsoft.Office.Tools
{
    public interface ICachedDataProvider
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
    }

    public class Factory
    {
        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object hostItemProvider,
            string primaryCookie, string identifier, object containerComponent) => new CustomTaskPaneCollection();
    }

    public abstract class AddInBase
    {
        readonly IServiceProvider serviceProvider;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup, Shutdown;

        // The host keeps no cached data for the add-in.
        protected ICachedDataProvider DataHost => null;

        // The host's part: load the add-in in the runtime's order, and unload it.
        public void RunStartup()
        {
            Initialize();
            InitializeDataBindings();
            FinishInitialization();
        }

        public void RunShutdown() => OnShutdown();

        protected virtual void Initialize() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
        protected virtual void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);

        // Nothing is bound to data, so initialization has nothing to hold back.
        protected void BeginInit() { }
        protected void EndInit() { }

        protected T GetHostItem<T>(Type type, string identifier) => (T)serviceProvider.GetService(type);
    }

    public class CustomTaskPaneCollection : IDisposable
    {
        readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane pane = new CustomTaskPane(control, title);
            panes.Add(pane);
            return pane;
        }

        // Panes are shown one by one as they are added, so initialization has nothing to hold back.
        public void BeginInit() { }
        public void EndInit() { }

        public void Dispose() => panes.ForEach(pane => pane.Dispose());
    }

    public class CustomTaskPane : IDisposable
    {
        Form window;

        internal CustomTaskPane(UserControl control, string title)
        {
            Control = control;
            Title = title;
        }

        public UserControl Control { get; }
        public string Title { get; }

        public bool Visible
        {
            get => window != null && window.Visible;
            set
            {
                if (window == null)
                {
                    window = new Form { Text = Title, ClientSize = Control.Size };
                    Control.Dock = DockStyle.Fill;
                    window.Controls.Add(Control);
                }
                window.Visible = value;
            }
        }

        public void Dispose()
        {
            window?.Dispose();
            Control.Dispose();
        }
    }
}
