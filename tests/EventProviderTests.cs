/*
 * Tests the event provider from the subscriber's side. Each test builds a provider on the
 * controller through the ComEventInterface attribute, adds delegates, raises events with
 * controller.Raise, and compares what the handlers wrote to received, in order. The expected lists
 * fix the rules: an event reaches only its own handlers, a remove withdraws one earlier add of an
 * equal delegate, and Dispose withdraws every subscription. They also require the provider to keep
 * working after its last subscription is gone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GalvaTro.Stubs;
using Xunit;

namespace GalvaTro.Tests {

    public class EventProviderTests {

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test starts with its
        /// own controller and an empty received list.
        /// </summary>
        private readonly HHUIController controller = new HHUIController();

        private readonly List<string> received = new List<string>();

        /// <summary>
        /// Reaches the provider as the runtime does: through the ComEventInterface attribute.
        /// </summary>
        private IHHUIControllerEvents_Event Events() {
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(IHHUIControllerEvents_Event), typeof(ComEventInterfaceAttribute));
            // Each call makes a new provider on this test's controller.
            return (IHHUIControllerEvents_Event)Activator.CreateInstance(attribute.EventProvider, this.controller);
        }

        private void RaiseMode(int mode) {
            this.controller.Raise(sink => sink.signalPPTChangeMode(mode));
        }

        [Fact]
        public void EachEventReachesItsOwnHandlerWithItsArguments() {
            var events = this.Events();
            events.add_destroyed_1(() => this.received.Add("destroyed"));
            events.add_objectNameChanged(name => this.received.Add("name " + name));
            events.add_sigNotifyPPTStateChange(state => this.received.Add("state " + state));
            events.add_signalPPTChangeMode(mode => this.received.Add("mode " + mode));
            events.add_signalPPTPageInfoChanged((page, count) => this.received.Add("page " + page + "/" + count));
            events.add_signalNotityCenterModuleChanged(module => this.received.Add("module " + module));

            this.controller.Raise(sink => sink.destroyed_1());
            this.controller.Raise(sink => sink.objectNameChanged("board"));
            this.controller.Raise(sink => sink.sigNotifyPPTStateChange(1));
            this.RaiseMode(2);
            this.controller.Raise(sink => sink.signalPPTPageInfoChanged(3, 12));
            this.controller.Raise(sink => sink.signalNotityCenterModuleChanged(4));

            Assert.Equal(new[] { "destroyed", "name board", "state 1", "mode 2", "page 3/12", "module 4" }, this.received);
        }

        [Fact]
        public void RemoveStopsOneHandlerAndTheLastRemoveReleasesTheConnectionPoint() {
            var events = this.Events();
            IHHUIControllerEvents_signalPPTChangeModeEventHandler first = mode => this.received.Add("first " + mode);
            IHHUIControllerEvents_signalPPTChangeModeEventHandler second = mode => this.received.Add("second " + mode);
            events.add_signalPPTChangeMode(first);
            events.add_signalPPTChangeMode(second);

            // Removing first leaves second, so mode 1 is seen only as "second 1". With both
            // removed, mode 2 reaches no handler, and a new add of first still works and gives
            // "first 3".
            events.remove_signalPPTChangeMode(first);
            this.RaiseMode(1);
            events.remove_signalPPTChangeMode(second);
            this.RaiseMode(2);
            events.add_signalPPTChangeMode(first);
            this.RaiseMode(3);

            Assert.Equal(new[] { "second 1", "first 3" }, this.received);
        }

        [Fact]
        public void DisposeWithdrawsEverySubscription() {
            var events = this.Events();
            events.add_signalPPTChangeMode(mode => this.received.Add("mode " + mode));
            events.add_destroyed_1(() => this.received.Add("destroyed"));

            ((IDisposable)events).Dispose();
            // After Dispose neither this raise nor the destroyed raise may reach a handler. The
            // later add must start a fresh subscription, so only "again 2" is expected.
            this.RaiseMode(1);
            this.controller.Raise(sink => sink.destroyed_1());
            events.add_signalPPTChangeMode(mode => this.received.Add("again " + mode));
            this.RaiseMode(2);

            Assert.Equal(new[] { "again 2" }, this.received);
        }

        [Fact]
        public void EachAddNeedsItsOwnRemoveAndAnUnknownRemoveChangesNothing() {
            var events = this.Events();
            IHHUIControllerEvents_signalPPTChangeModeEventHandler handler = mode => this.received.Add("mode " + mode);
            events.add_signalPPTChangeMode(handler);
            // The same delegate added twice counts as two subscriptions, so mode 1 is recorded
            // twice.
            events.add_signalPPTChangeMode(handler);

            // A new lambda equals no added handler, so this remove is expected to change nothing
            // and not throw.
            events.remove_signalPPTChangeMode(mode => { });
            this.RaiseMode(1);
            // Each remove withdraws one add: one subscription is left for mode 2 and none for mode
            // 3.
            events.remove_signalPPTChangeMode(handler);
            this.RaiseMode(2);
            events.remove_signalPPTChangeMode(handler);
            this.RaiseMode(3);

            Assert.Equal(new[] { "mode 1", "mode 1", "mode 2" }, this.received);
        }
    }
}
