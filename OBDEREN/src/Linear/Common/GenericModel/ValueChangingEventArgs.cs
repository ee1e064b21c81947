/*
 * Carries a proposed value into the 'pre' ValueChanging event and lets a handler substitute a
 * replacement through NewValue.
 */
using System.Runtime.CompilerServices;

namespace Linear.Common.GenericModel
{
    public class ValueChangingEventArgs<T>
    {
        #region Members
        /// <summary>
        /// Starts as default(T), and ObservableModelParameter treats default(T) as "no
        /// replacement". So a handler given 5 that sets 7 stores 7, a handler that leaves it unset
        /// stores 5, and a handler cannot substitute default(T) itself.
        /// </summary>
        private T mNewValue;
        private T mProposedValue;
        #endregion

        #region Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValueChangingEventArgs(T proposedValue)
        {
            mProposedValue = proposedValue;
        }
        #endregion

        #region Properties
        public T NewValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mNewValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mNewValue = value; }
        }

        public T ProposedValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mProposedValue; }
        }
        #endregion
    }
}
