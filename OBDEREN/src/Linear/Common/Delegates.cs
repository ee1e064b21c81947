/*
 * Declares two callback signatures, one taking an Exception and one taking nothing.
 */
using System;

namespace Linear.Common
{
    public delegate void ExceptionHandler(Exception exceptionToHandle);

    public delegate void VoidHandler();
}
