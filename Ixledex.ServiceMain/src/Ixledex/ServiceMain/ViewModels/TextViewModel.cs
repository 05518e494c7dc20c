/*
 * Holds four text rows, numbered 1 to 4, for a header or footer editor. The rows are read-only
 * only when T is exactly HeaderSimpleText. SimpleTexts exchanges them as a list: reading returns
 * only the non-blank rows, and writing places each row into the slot given by its RowNum.
 */
using System.Linq.Expressions;
using System.Collections.Generic;
using Ixledex.ServiceMain.Common.ViewModels;
using Ixledex.CashRegister.Messages;
using System.Linq;

namespace Ixledex.ServiceMain.ViewModels
{
    public class TextViewModel<T> : ViewModelBase where T : SimpleText, new()
    {
        public TextViewModel()
        {
            // This must run before Clear, which copies isReadOnly onto each new row.
            isReadOnly = typeof(T) == typeof(HeaderSimpleText);
            Clear();
        }
        
        /// <summary>
        /// Replaces all four slots with new empty rows numbered 1 to 4, raising a change for each
        /// one.
        /// </summary>
        private void Clear()
        {
            T text1 = new T();
            text1.RowNum = 1;
            text1.IsReadOnly = isReadOnly;
            Text1 = text1;
            
            T text2 = new T();
            text2.RowNum = 2;
            text2.IsReadOnly = isReadOnly;
            Text2 = text2;
            
            T text3 = new T();
            text3.RowNum = 3;
            text3.IsReadOnly = isReadOnly;
            Text3 = text3;
            
            T text4 = new T();
            text4.RowNum = 4;
            text4.IsReadOnly = isReadOnly;
            Text4 = text4;
        }

        public IList<T> SimpleTexts
        {
            get
            {
                // This returns a new list each time, so adding to or removing from it does not
                // change the slots. For example, rows with content only in 1 and 3 give a two-item
                // list.
                return
                new List<T>(new List<T> { Text1, Text2, Text3, Text4 }.Where(t => 
                                    !string.IsNullOrWhiteSpace(t.Content)));
            }

            set
            {
                // A null value resets all four rows rather than leaving the old ones.
                if (value == null)
                {
                    Clear();
                    return;
                }

                // Incoming objects have their IsReadOnly overwritten. A RowNum outside 1 to 4 is
                // dropped, and rows not in the list keep their old slot contents. For example,
                // items numbered 2 and 5 replace only Text2. With duplicate numbers, the last item
                // wins.
                foreach (T text in value)
                {
                    text.IsReadOnly = isReadOnly;
                    
                    switch (text.RowNum)
                    {
                        case 1:
                            Text1 = text;
                            break;
                        case 2:
                            Text2 = text;
                            break;
                        case 3:
                            Text3 = text;
                            break;
                        case 4:
                            Text4 = text;
                            break;
                    }
                }                
            }
        }

        private T text1;

        public T Text1
        {
            get { return text1; }
            set {
                text1 = value;
                OnPropertyChanged(() => Text1);
            }
        }
        private T text2;

        public T Text2
        {
            get { return text2; }
            set
            {
                text2 = value;
                OnPropertyChanged(() => Text2);
            }
        }
        private T text3;

        public T Text3
        {
            get { return text3; }
            set
            {
                text3 = value;
                OnPropertyChanged(() => Text3);
            }
        }
        private T text4;

        public T Text4
        {
            get { return text4; }
            set
            {
                text4 = value;
                OnPropertyChanged(() => Text4);
            }
        }
        
        /// <summary>
        /// Fixed by the constructor and applied to every row this view model creates or accepts.
        /// </summary>
        private readonly bool isReadOnly;
    }
}
