/*
 * A base WPF user control for views that are paired with a view model. SetViewModel makes the view
 * model the DataContext and gives the view model a reference back to the view. Close first asks
 * the view model (when it derives from ViewModelBase) and then AboutToCloseCore whether closing
 * may go ahead. It then removes the view from a region and runs ClosedCore before the view model's
 * ClosedTm. Property change notices are raised on the synchronization context captured when the
 * instance was constructed, and are posted there when raised from another thread.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Windows.Controls;

using Ixledex.ServiceMain.Common.Interfaces;
using Ixledex.ServiceMain.Common.Common;
using Ixledex.ServiceMain.Common.ViewModels;
using Microsoft.Practices.Prism.Regions;

namespace Ixledex.ServiceMain.Common
{
    public class UserControlBase : UserControl, IView, INotifyPropertyChanged
    {
        /// <summary>
        /// Guards the propertyChanged delegate both while handlers subscribe and while the event is
        /// raised.
        /// </summary>
        private readonly object forLock = new object();
        private PropertyChangedEventHandler propertyChanged;
        private IViewModel viewModel;

        public UserControlBase()
        {
        }

        public IViewModel ViewModel
        {
            get { return viewModel; }
            set
            {
                viewModel = value;
                // The expression resolves to the name "ViewModel". It is raised on every set, even
                // when the value is unchanged.
                OnPropertyChanged(() => ViewModel);
            }
        }

        /// <summary>
        /// With no region given, the main region from the container is used. ClosedTm runs only
        /// when closing was allowed, even when the view was not in the region.
        /// </summary>
        public void Close(IRegion region = null)
        {
            // The veto is checked before any region lookup, so a refused close never touches the
            // region manager.
            if (AboutToCloseTm())
            {
                // если не передали регион
                if (region == null)
                {
                    region = DI.GetInstance<IRegionManager>().Regions[Constants.MainRegionName];
                }
                // находим закрываемую панель в регионе по передаваемой вьюхе и закрываем ее
                if (region.Views.Contains(this))
                {
                    region.Remove(this);
                }
                ClosedTm();
            }
        }

        public IRegionManager RegionManager { get; set; }
        /// <summary>
        /// установка viewmodel в вьюху и подписка
        /// на необходимые события
        /// </summary>
        /// <param name="viewModel"></param>
        public virtual void SetViewModel(IViewModel viewModel)
        {
            // DataContext is set first so bindings see the view model; AboutToCloseTm and ClosedTm
            // later find the ViewModelBase through DataContext, not through ViewModel.
            DataContext = viewModel;
            ViewModel = viewModel;
            viewModel.View = this;
            viewModel.PropertyChanged += viewModel_PropertyChanged;
        }

        private void viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// The explicit add and remove take the same lock as ReportPropertyChanged, so a
        /// subscription made from another thread cannot race with raising the event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                lock (forLock)
                {
                    this.propertyChanged += value;
                }
            }
            remove
            {
                lock (forLock)
                {
                    this.propertyChanged -= value;
                }
            }
        }

        /// <summary>
        /// для xaml привязки типизированной через linq
        /// </summary>
        /// <param name="subSelector"></param>
        protected void OnPropertyChanged(Expression<Func<object>> subSelector)
        {
            // A reference-type property such as () => ViewModel gives a MemberExpression body. A
            // field in that position throws NotImplementedException, and other body shapes, such
            // as a method call, raise nothing.
            var memberExpression = subSelector.Body as MemberExpression;
            if (memberExpression != null)
            {
                var propertyInfo = memberExpression.Member as PropertyInfo;
                if (propertyInfo != null)
                {
                    OnPropertyChanged(propertyInfo.Name);
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
            else
            {
                // A value-type property is boxed to object, so its body is a Convert
                // UnaryExpression that wraps the member.
                var body = subSelector.Body as UnaryExpression;
                if (body != null)
                {
                    var operandExpression = body.Operand as MemberExpression;
                    if (operandExpression != null)
                    {
                        OnPropertyChanged(operandExpression.Member.Name);
                    }
                    else
                    {
                        throw new NotImplementedException();
                    }
                }
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // On the construction thread's context the event is raised synchronously; otherwise
            // Post queues it, and handlers run later on that context.
            if (syncContext == SynchronizationContext.Current)
            {
                ReportPropertyChanged(propertyName);
            }
            else
            {
                syncContext.Post(ReportPropertyChanged, propertyName);
            }
        }

        /// <summary>
        /// This overload matches the SendOrPostCallback signature that Post needs.
        /// </summary>
        private void ReportPropertyChanged(object propName)
        {
            ReportPropertyChanged((string)propName);
        }

        private void ReportPropertyChanged(string propName)
        {
            // Handlers run while the lock is held, so a subscriber on another thread waits until
            // they finish.
            lock (forLock)
            {
                if (propertyChanged != null)
                {
                    propertyChanged(this, new PropertyChangedEventArgs(propName));
                }
            }
        }

        private readonly SynchronizationContext syncContext = SynchronizationContext.Current;

        #region IViewClose Members

        /// <summary>
        /// The view model is asked first; if it refuses, &amp;&amp; short-circuits and
        /// AboutToCloseCore is never called.
        /// </summary>
        public bool AboutToCloseTm()
        {
            var viewModelBase = DataContext as ViewModelBase;
            bool isClose = true;
            if (viewModelBase != null)
            {
                isClose = viewModelBase.AboutToCloseTm();
            }
            return isClose && AboutToCloseCore();
        }

        /// <summary>
        /// The view's ClosedCore runs before the view model's ClosedTm.
        /// </summary>
        public void ClosedTm()
        {
            ClosedCore();
            var viewModelBase = DataContext as ViewModelBase;
            if (viewModelBase != null)
            {
                viewModelBase.ClosedTm();
            }
        }

        /// <summary>
        /// Override this to veto closing from the view itself; returning false stops Close before
        /// any removal.
        /// </summary>
        protected virtual bool AboutToCloseCore()
        {
            return true;
        }

        protected virtual void ClosedCore()
        {
        }

        #endregion
    }
}
