namespace Linear.common.mh.PMBus
{
    /// <summary>
    /// <para>
    /// Provides the ability to convert a stream of NVM bytes to User NVM 
    /// data structures and vice-versa.
    /// </para>
    /// <para>
    /// This is an abstract base class and can not be instantiated directly.  It must be overloaded with
    /// an implementation that knows the structure of the NVM to convert.
    /// </para>
    /// </summary>
    public abstract class NvmDataBase
    {
        /// <summary>
        /// Dumps the contents of the NVM into a <c><see cref="System.IO.TextWriter"/></c> stream.
        /// </summary>
        /// <param name="dumpStream">A <c><see cref="System.IO.TextWriter"/></c> that will have the NVM dump written to it.</param>
        public abstract void DumpUserNvm(System.IO.TextWriter dumpStream);

        /// <summary>
        /// Derived classes build their NVM layout here from the packing code.
        /// </summary>
        protected abstract void CreateInstanceBase(ushort myPackingCode);

        public abstract NvmByteStream GetUserByteStream();

        #region Protected Members
        /// <summary>
        /// <para>
        /// Class constructor.
        /// </para>
        /// <para>
        /// Unless you know what you are doing, use this to construct an instance of this class.
        /// </para>
        /// </summary>
        protected NvmDataBase()
        {
        }

        /// <summary>
        /// The abstract CreateInstanceBase is called from the base constructor. The derived
        /// override therefore runs after field initializers but before the derived constructor
        /// body, so it must not rely on anything that body sets.
        /// </summary>
        protected NvmDataBase(ushort myPackingCode)
        {
            this.CreateInstanceBase(myPackingCode);
        }
        #endregion
    }
}
