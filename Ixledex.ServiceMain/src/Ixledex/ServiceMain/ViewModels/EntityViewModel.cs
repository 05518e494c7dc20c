/*
 * Base for grid editors of cash register message types: holds the row list, the selected row and
 * the column layout, and checks the rows. The constructor starts with an empty
 * ObservableCollection and asks the subclass for its columns through GetColumnSource, which
 * therefore runs before the subclass constructor body.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Commands;
using Ixledex.CashRegister.Interfaces;
using Ixledex.CashRegister.Offline;
using Ixledex.ServiceMain.Common.ViewModels;
using Ixledex.ServiceMain.Interfaces;
using Ixledex.CashRegister.Messages;

namespace Ixledex.ServiceMain.ViewModels
{
    public abstract class EntityViewModel<T> : ViewModelBase, IEntityViewModel<T> where T : CashRegisterMessage
    {
        private T currentItem;
        private IList<GridColumn> columnsSource;
        private IList<T> items;
        protected abstract IList<GridColumn> GetColumnSource();

        protected EntityViewModel()
        {
            Items = new ObservableCollection<T>();
            Init();
        }

        private void Init()
        {
            ColumnsSource = GetColumnSource();
        }

        /// <summary>
        /// Returns true for an empty list; otherwise it also selects the first row whose IsValid is
        /// false, so reading it changes CurrentItem.
        /// </summary>
        public bool IsValid
        {
            get
            {
                var invalidItem = Items.FirstOrDefault(e => !e.IsValid);
                if (invalidItem != null)
                {
                    CurrentItem = invalidItem;
                }
                return invalidItem == null;
            }
        }

        public IList<T> Items
        {
            get { return items; }
            // Only subclasses can replace the list; replacing it notifies the grid binding.
            protected set
            {
                items = value;
                OnPropertyChanged(() => Items);
            }
        }

        public T CurrentItem
        {
            get
            {
                return currentItem;
            }
            // Also raises the change for ColumnsSource, so bindings on the columns re-read them
            // whenever the selection changes.
            set
            {
                currentItem = value;
                OnPropertyChanged(() => CurrentItem);
                OnPropertyChanged(() => ColumnsSource);
            }
        }

        public IList<GridColumn> ColumnsSource
        {
            get
            {
                return columnsSource;
            }
            private set
            {
                columnsSource = value;
                OnPropertyChanged(() => ColumnsSource);
            }
        }
    }
}
