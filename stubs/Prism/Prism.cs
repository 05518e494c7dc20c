// Stand-in for Prism 4 (Microsoft.Practices.Prism.*) and for Unity's service locator adapter,
// whose packages are not served here. Only the members that ServiceMain calls are here: the
// delegate command, regions (a ContentControl named with RegionManager.RegionName shows the view
// that is added and activated in its region), the module catalog and the Unity bootstrapper.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CommonServiceLocator;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Unity;
using Unity.Lifetime;
using Unity.ServiceLocation;

namespace Microsoft.Practices.Prism.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Action execute;

        public DelegateCommand(Action execute)
        {
            this.execute = execute;
        }

        /// <summary>
        /// CanExecute is always true and CanExecuteChanged handlers are dropped, unlike Prism's
        /// DelegateCommand, which can take a can-execute delegate and raise the event.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => execute();
    }
}

namespace Microsoft.Practices.Prism.Regions
{
    public interface IRegionManager
    {
        IRegionCollection Regions { get; }
    }

    public interface IRegionCollection : IEnumerable<IRegion>
    {
        IRegion this[string regionName] { get; }
    }

    public interface IViewsCollection : IEnumerable<object>
    {
        bool Contains(object view);
    }

    public interface IRegion
    {
        IViewsCollection Views { get; }
        IRegionManager Add(object view);
        void Activate(object view);
        void Remove(object view);
    }

    public class RegionManager : IRegionManager, IRegionCollection
    {
        /// <summary>
        /// Regions live in one static table shared by every RegionManager and keyed only by name,
        /// so a second host with the same name replaces the first. Prism instead keeps regions per
        /// manager.
        /// </summary>
        private static readonly Dictionary<string, Region> regions = new Dictionary<string, Region>();

        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        public static string GetRegionName(DependencyObject element) => (string)element.GetValue(RegionNameProperty);

        public static void SetRegionName(DependencyObject element, string value) => element.SetValue(RegionNameProperty, value);

        private static void OnRegionNameChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            regions[(string)e.NewValue] = new Region((ContentControl)element);
        }

        public IRegionCollection Regions => this;

        public IRegion this[string regionName]
        {
            get
            {
                var region = regions[regionName];
                region.Manager = this;
                return region;
            }
        }

        public IEnumerator<IRegion> GetEnumerator() => regions.Values.Cast<IRegion>().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private class Region : IRegion, IViewsCollection
        {
            private readonly ContentControl host;
            private readonly List<object> views = new List<object>();

            public Region(ContentControl host)
            {
                this.host = host;
            }

            public IRegionManager Manager { get; set; }

            public IViewsCollection Views => this;

            public IRegionManager Add(object view)
            {
                views.Add(view);
                return Manager;
            }

            public void Activate(object view) => host.Content = view;

            public void Remove(object view)
            {
                views.Remove(view);
                if (host.Content == view)
                    host.Content = null;
            }

            public bool Contains(object view) => views.Contains(view);

            public IEnumerator<object> GetEnumerator() => views.GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}

namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModuleCatalog
    {
    }

    /// <summary>
    /// Modules listed in the application's configuration; ServiceMain lists none.
    /// </summary>
    public class ConfigurationModuleCatalog : IModuleCatalog
    {
    }
}

namespace Microsoft.Practices.Prism.UnityExtensions
{
    public abstract class UnityBootstrapper
    {
        protected IUnityContainer Container { get; private set; }

        protected IModuleCatalog ModuleCatalog { get; private set; }

        /// <summary>
        /// Only the container is set up and the shell is created and shown. Unlike Prism, no
        /// modules from the catalog are initialized, and the shell is shown here rather than left
        /// to InitializeShell.
        /// </summary>
        public void Run()
        {
            Container = new UnityContainer();
            ModuleCatalog = CreateModuleCatalog();
            ConfigureContainer();
            (CreateShell() as Window)?.Show();
        }

        protected virtual IModuleCatalog CreateModuleCatalog() => new ConfigurationModuleCatalog();

        protected abstract DependencyObject CreateShell();

        /// <summary>
        /// Registers the catalog, the region manager and the service locator.
        /// </summary>
        protected virtual void ConfigureContainer()
        {
            Container.RegisterInstance(ModuleCatalog);
            Container.RegisterType<IRegionManager, RegionManager>(new ContainerControlledLifetimeManager());
            var serviceLocator = new UnityServiceLocator(Container);
            Container.RegisterInstance<IServiceLocator>(serviceLocator);
            ServiceLocator.SetLocatorProvider(() => serviceLocator);
        }
    }
}

namespace Unity.ServiceLocation
{
    /// <summary>
    /// IServiceLocator over a Unity container.
    /// </summary>
    public class UnityServiceLocator : ServiceLocatorImplBase
    {
        private readonly IUnityContainer container;

        public UnityServiceLocator(IUnityContainer container)
        {
            this.container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key) => container.Resolve(serviceType, key);

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => container.ResolveAll(serviceType);
    }
}
