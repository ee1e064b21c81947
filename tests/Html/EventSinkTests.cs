using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;

namespace OBDEREN.Tests.Html
{
    public class EventSinkTests
    {
        // The sinks' bool handlers answer whether the browser may go on with its default action
        // (follow a link, open the context menu, paste, ...): none of them may cancel it.
        [Test]
        public void NoEventSinkCancelsTheBrowsersDefaultAction()
        {
            var sinks = typeof(mshtml.HTMLAnchorEvents_SinkHelper).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && t.GetInterfaces().Any(isEventInterface))
                .ToList();
            Assert.That(sinks.Count, Is.GreaterThan(40));

            var cancelling = new List<string>();
            foreach (Type sink in sinks)
            {
                object instance = Activator.CreateInstance(sink, true);
                foreach (Type events in sink.GetInterfaces().Where(isEventInterface))
                {
                    foreach (var handler in events.GetMethods().Where(m => m.ReturnType == typeof(bool)))
                    {
                        var args = new object[handler.GetParameters().Length];
                        if (!(bool)handler.Invoke(instance, args))
                            cancelling.Add(sink.FullName + "." + handler.Name);
                    }
                }
            }
            CollectionAssert.IsEmpty(cancelling);
        }

        private static bool isEventInterface(Type t)
        {
            return t.Namespace == "mshtml" && t.Name.StartsWith("HTML") && t.Name.Contains("Events");
        }
    }
}
