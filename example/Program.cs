/*
 * Wires console handlers to the controller's six events the way the runtime would, then raises
 * each event once and removes one handler. The provider is found through the ComEventInterface
 * attribute on IHHUIControllerEvents_Event and built around the controller. Handlers go in through
 * the provider's add methods, and controller.Raise then calls every sink that is advised at that
 * moment.
 */
using System;
using System.Runtime.InteropServices;
using GalvaTro.Stubs;

namespace GalvaTro.Example {

    /// <summary>
    /// Does the host's part: reaches the provider through the ComEventInterface attribute, as the
    /// .NET runtime does for a COM object's events, and raises each event through the stand-in.
    /// </summary>
    public static class Program {

        public static void Main() {
            var controller = new HHUIController();
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(IHHUIControllerEvents_Event), typeof(ComEventInterfaceAttribute));
            var events = (IHHUIControllerEvents_Event)Activator.CreateInstance(attribute.EventProvider, controller);

            // The delegate is kept in a variable because remove needs this same delegate; a fresh
            // lambda at the remove call would match no handler.
            IHHUIControllerEvents_signalPPTChangeModeEventHandler onMode = mode => Console.WriteLine($"signalPPTChangeMode {mode}");
            events.add_destroyed_1(() => Console.WriteLine("destroyed_1"));
            events.add_objectNameChanged(name => Console.WriteLine($"objectNameChanged {name}"));
            events.add_sigNotifyPPTStateChange(state => Console.WriteLine($"sigNotifyPPTStateChange {state}"));
            events.add_signalPPTChangeMode(onMode);
            events.add_signalPPTPageInfoChanged((page, count) => Console.WriteLine($"signalPPTPageInfoChanged {page} {count}"));
            events.add_signalNotityCenterModuleChanged(module => Console.WriteLine($"signalNotityCenterModuleChanged {module}"));

            // Raise hands each event to every advised sink, and each sink forwards only its own
            // event's delegate, so every line prints once.
            controller.Raise(sink => sink.objectNameChanged("controller"));
            controller.Raise(sink => sink.sigNotifyPPTStateChange(1));
            controller.Raise(sink => sink.signalPPTChangeMode(2));
            controller.Raise(sink => sink.signalPPTPageInfoChanged(3, 12));
            controller.Raise(sink => sink.signalNotityCenterModuleChanged(4));
            controller.Raise(sink => sink.destroyed_1());

            // With the only mode handler withdrawn, the raise of mode 5 below is expected to print
            // nothing.
            events.remove_signalPPTChangeMode(onMode);
            controller.Raise(sink => sink.signalPPTChangeMode(5));
            ((IDisposable)events).Dispose();
        }
    }
}
