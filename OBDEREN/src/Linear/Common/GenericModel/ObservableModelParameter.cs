using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Linear.Common.GenericModel
{
    /// <summary>
    /// Holds a value and raises ValueChanging before each change and ValueChanged after it.
    /// Assigning an equal value raises nothing.
    /// </summary>
    public class ObservableModelParameter<T>
    {
        #region Data members
        private T mValue;
        public delegate void ValueChangingEventHandler(object sender, ValueChangingEventArgs<T> e);
        public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs<T> e);
        private ValueChangingEventHandler valueChangingEventHandler;
        private ValueChangedEventHandler valueChangedEventHandler;
        #endregion

        #region Properties
        public T Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Check if we need to do something
                if (!EqualityComparer<T>.Default.Equals(mValue, value))
                {
                    // This will act as a 'pre' eevent
                    if (!ValidateValue(value))
                        return;
                    // This starts as the assigned value. A ValueChanging handler may replace it.
                    T newVal = value;
                    if (valueChangingEventHandler != null)
                    {
                        // Create the event argument and raise the 'pre' event
                        ValueChangingEventArgs<T> vcea = new ValueChangingEventArgs<T>(newVal);
                        valueChangingEventHandler(this, vcea);
                        var nv = vcea.NewValue;
                        // A handler's replacement is used only when it differs from default(T).
                        // Setting NewValue to null, 0 or false therefore cannot override the
                        // assigned value.
                        if (!EqualityComparer<T>.Default.Equals(nv, default(T)))
                            newVal = vcea.NewValue;
                    }
                    // Update the model
                    mValue = newVal;
                    // This will act as the 'post' event
                    if (valueChangedEventHandler != null)
                    {
                        // Create the event argument and raise the 'post' event
                        ValueChangedEventArgs<T> vcea = new ValueChangedEventArgs<T>(newVal);
                        // Handlers run after mValue is stored, so reading Value inside a handler
                        // returns the new value.
                        valueChangedEventHandler(this, vcea);
                    }
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Checks a given value against the range/list of values valid for this parameter.
        /// </summary>
        /// <param name="val">The value to check against</param>
        /// <returns>true if val is valid, false otherwise</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ValidateValue(T val)
        {
            // Always true unless a subclass overrides mDoValidateValue.
            return mDoValidateValue(val);
        }

        #endregion

        #region Events
        /// <summary>
        /// Value Changing event
        /// </summary>
        public event ValueChangingEventHandler ValueChanging
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { valueChangingEventHandler += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { valueChangingEventHandler -= value; }
        }
        /// <summary>
        /// Value Changed event
        /// </summary>
        public event ValueChangedEventHandler ValueChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { valueChangedEventHandler += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { valueChangedEventHandler -= value; }
        }

        #endregion

        #region Virtual functions
        /// <summary>
        /// Override this to restrict the accepted values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool mDoValidateValue(T val) { return true; }
        #endregion
    }
}
