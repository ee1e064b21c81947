/*
 * Host services passed to a plugin's Install: project access, exception handling, logging, status,
 * and subscription to framework events through IFrameworkEventSubscriber.
 */
using System;

namespace LorveRia.Plugin
{
    public interface IFramework
    {
        IFrameworkProject FrameworkProject { get; }
        void HandleExceptionFromPlugIn(Exception exceptionToHandle);
        void AddMessageToLog(string strLogMessage);
        void RegisterForFrameworkEvents(IFrameworkEventSubscriber subscriber);
        int GetStatus();
    }
}
