/*
 * Starts a MATLAB engine session through the libeng native library on construction, passes command
 * strings to it, and closes the session when the object is finalized.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public class MatlabEngine
	{
		private IntPtr _engine;

        [DllImport("libeng.dll", CharSet = CharSet.None)]
        static extern IntPtr engOpen(String startcmd);

        [DllImport("libeng.dll")]
        static extern IntPtr engEvalString(IntPtr engine, String Input);

        [DllImport("libeng.dll")]
        static extern int engClose(IntPtr engine);


		/// <summary>
        /// Construcs MatlabEngine object and starts Matlab engine
		/// </summary>
		public MatlabEngine()
		{
            _engine = MatlabEngine.engOpen(null);
			// A zero handle means the engine did not start, so the constructor throws instead of
			// returning an unusable object.
			if (_engine == IntPtr.Zero)
			{
				throw new NullReferenceException("Cannot initialize Matlab engine");
			}
		}

        public void EvalString(String str)
        {
            MatlabEngine.engEvalString(_engine, str);
        }

        ~MatlabEngine()
        {
            if (_engine != IntPtr.Zero)
            {
                MatlabEngine.engClose(_engine);
                _engine = IntPtr.Zero;
            }
        }

	}
}
