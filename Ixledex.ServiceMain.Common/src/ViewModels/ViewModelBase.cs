/*
 * Base for view models. It holds the view, the display text and the region manager passed to
 * CreateChildViews, and it provides closing hooks. ClosedTm runs ClosedCore, then tells every
 * IView in every region of that region manager to close. AboutToCloseTm returns AboutToCloseCore,
 * which allows closing by default. Dispose only forwards to OnDispose.
 */
using System;
using Ixledex.ServiceMain.Common.Interfaces;
using Microsoft.Practices.Prism.Regions;

namespace Ixledex.ServiceMain.Common.ViewModels
{
    public abstract class ViewModelBase : NotifyPropertyChangedBase, IDisposable, IViewModel
    {
        /// <summary>
        /// Null until CreateChildViews runs, and while it is null ClosedTm closes no child views.
        /// </summary>
        public IRegionManager ParentRegionManager { get; private set; }

        protected readonly object syncRoot = new object();
        protected bool hasChanges;

        public void Dispose()
        {
            OnDispose();
        }

        protected virtual void OnDispose()
        {
        }


        private string displayText;

        private IView view;

        public IView View
        {
            get { return view; }
            set
            {
                view = value;
                // Runs on every assignment, including null, so overrides must handle a null view.
                ViewInitialized(view);
            }
        }

        public virtual void ViewInitialized(IView view)
        {
            
        }

        public void ClosedTm()
        {
            ClosedCore();
            if (ParentRegionManager != null)
            {
                foreach (var region in ParentRegionManager.Regions)
                {
                    foreach (var obj in region.Views)
                    {
                        // Entries in a region that are not IView are left open.
                        var view = obj as IView;
                        if (view != null)
                            view.Close(region);
                    }
                }
            }
        }
        protected virtual void ClosedCore()
        {
        }

        public bool AboutToCloseTm()
        {
            return AboutToCloseCore();
        }

        /// <summary>
        /// Overrides must call this base method so that ParentRegionManager is set, as
        /// SettingsViewModel does before loading its items.
        /// </summary>
        public virtual void CreateChildViews(IRegionManager parentRegionManager)
        {
            ParentRegionManager = parentRegionManager;
        }

        public IViewModel PreviousViewModel { get; set; }
        protected virtual bool AboutToCloseCore()
        {
            return true;
        }

        public string DisplayText
        {
            get { return displayText; }
            set
            {
                displayText = value;
                OnPropertyChanged(() => DisplayText);
            }
        }

    }
}
