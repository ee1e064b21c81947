/*
 * Carries the value that ObservableModelParameter has just stored into the 'post' ValueChanged
 * event.
 */
using System.Runtime.CompilerServices;

namespace Linear.Common.GenericModel
{
    public class ValueChangedEventArgs<T>
    {
        #region Members
        private T mNewValue;
        #endregion

        #region constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValueChangedEventArgs(T newValue)
        {
            mNewValue = newValue;
        }
        #endregion

        #region Properties
        public T NewValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mNewValue; }
            // ObservableModelParameter never reads this back, so a handler that sets it does not
            // change the stored value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mNewValue = value; }
        }
        #endregion
    }
}
