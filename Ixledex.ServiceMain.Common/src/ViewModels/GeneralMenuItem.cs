/*
 * NotifyPropertyChangedBase is a Freezable that raises property change notices through one static
 * GUI synchronization context shared by all instances. Until that context is set, notices are
 * raised directly on the calling thread. Setting GuiSyncContext also signals GuiSyncWaiter and
 * fires GuiSyncContextReady, so code waiting for the UI thread can continue. MenuItem<T> is a node
 * in a settings menu tree tied to a setting type T. It takes its XML path and name from Setting
 * for typeof(T), and holds one T instance whose Changed flag is reset when the instance is
 * attached.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Windows;

namespace Ixledex.ServiceMain.Common.ViewModels
{
    public class NotifyPropertyChangedBase : Freezable, System.ComponentModel.INotifyPropertyChanged
    {
        private readonly object forLock = new object();
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        /// <summary>
        /// Static, so a single context serves every derived instance.
        /// </summary>
        private static SynchronizationContext guiSyncContext;
        /// <summary>
        /// Starts with an empty delegate, so raising it needs no null check.
        /// </summary>
        public static event EventHandler GuiSyncContextReady = delegate { };
        /// <summary>
        /// Manual reset: once set, it stays signalled and every later wait returns at once.
        /// </summary>
        public static ManualResetEvent GuiSyncWaiter = new ManualResetEvent(false);
        public static SynchronizationContext GuiSyncContext
        {
            get { return guiSyncContext; }
            set
            {
                // The field is assigned before the waiter is set and the event fires, so woken
                // code sees the new context.
                guiSyncContext = value; GuiSyncWaiter.Set();
                GuiSyncContextReady(value, EventArgs.Empty);
            }
        }

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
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

        #endregion

        /// <summary>
        /// для xaml привязки типизированной через linq
        /// </summary>
        protected void OnPropertyChanged(Expression<Func<object>> subSelector)
        {
            // A plain property gives a MemberExpression, and a boxed value-type property gives a
            // Convert UnaryExpression around the member. A field in the first form throws, and any
            // other shape raises nothing.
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

        public void OnPropertyChanged(string propertyName)
        {
            // There are three cases: on the GUI context the event is raised synchronously; with no
            // GUI context set it is raised on the calling thread; otherwise it is posted.
            if (GuiSyncContext == SynchronizationContext.Current)
            {
                ReportPropertyChanged(propertyName);
            }
            else
            {
                if (GuiSyncContext == null)
                {
                    ReportPropertyChanged(propertyName);
                }
                else
                {
                    // Post returns before any handler runs.
                    GuiSyncContext.Post(this.ReportPropertyChanged, propertyName);
                }
            }
        }

        private void ReportPropertyChanged(object propName)
        {
            ReportPropertyChanged((string)propName);
        }

        private void ReportPropertyChanged(string propName)
        {
            // Raising under the same lock as add and remove keeps the handler list stable while it
            // is invoked.
            lock (forLock)
            {
                if (propertyChanged != null)
                {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propName));
                }
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// The new() constraint lets SetSettingItem() create a fresh T.
    /// </summary>
    public class MenuItem<T> : IMenuItem where T : ISettingItem, new()
    {
        public string XmlPath
        {
            get
            {
                // GetSettingItemType is always typeof(T), so the path and name are fixed per T,
                // not per instance.
                return Setting.GetXPath(GetSettingItemType);
            }
        }

        public string XmlName
        {
            get
            {
                return Setting.GetXName(GetSettingItemType);
            }
        }

        public string Name { get; set; }

        public IList<IMenuItem> Children { get; set; }

        public ISettingItem SettingItem { get; private set; }

        public Type GetSettingItemType { get { return typeof(T); } }

        public bool Changed
        {
            get
            {
                // This is false while no setting item is attached.
                return this.SettingItem != null && this.SettingItem.Changed;
            }
        }
        public void SetSettingItem()
        {
            var settingItem = new T();
            // A fresh item reports unchanged, whatever T's constructor left in Changed.
            settingItem.Changed = false;
            SettingItem = settingItem;
        }

        public void SetSettingItem(object settingItem)
        {
            // A null argument or one that is not a T leaves SettingItem untouched, without raising
            // any error.
            if (settingItem is T)
            {
                SettingItem = (T)settingItem;
                this.SettingItem.Changed = false;
            }
        }
    }
}
