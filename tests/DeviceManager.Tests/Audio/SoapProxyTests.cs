/*
 * Runs the generated SOAP client against SoapFake. Each test sets the reply body for one
 * operation, calls it through the event-based async pattern or the Begin/End pair, and checks that
 * the value in the reply reaches the caller. xUnit builds a new instance for each test, so each
 * test gets its own listener and client.
 */
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using WelsaLio.Device.AudioProcessors.API.DolbyCP950;
using Xunit;

namespace DeviceManager.Tests.Audio
{
    public class SoapProxyTests : IDisposable
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
        private readonly SoapFake fake = new SoapFake();
        private readonly SystemManagementService_v1_1Client client;

        public SoapProxyTests() =>
            client = new SystemManagementService_v1_1Client(new BasicHttpBinding(), new EndpointAddress(fake.Url));

        public void Dispose()
        {
            // Abort ends the channel at once without waiting, before the listener it talks to is
            // closed.
            client.Abort();
            fake.Dispose();
        }

        [Fact]
        public async Task GetGainAsync_RaisesGetGainCompletedWithTheGainSent()
        {
            fake.Reply("getGain", "<gain>-12.5</gain>");
            // RunContinuationsAsynchronously keeps the awaiting test code from running inline on
            // the client's callback thread inside SetResult.
            var completed = new TaskCompletionSource<getGainCompletedEventArgs1>(TaskCreationOptions.RunContinuationsAsynchronously);
            client.getGainCompleted += (sender, e) => completed.SetResult(e);

            client.getGainAsync(new getGainRequest());

            // WaitAsync throws TimeoutException if the completed event has not fired within 10
            // seconds.
            var args = await completed.Task.WaitAsync(Wait);
            Assert.Equal("-12.5", args.Result.gain);
        }

        [Fact]
        public void BeginEndGetCurrentMacro_ReturnsTheMacroSent()
        {
            fake.Reply("getCurrentMacro", "<macro><id>3</id><name>Feature</name></macro>");

            var macro = client.EndgetCurrentMacro(client.BegingetCurrentMacro(new getCurrentMacroRequest(), null, null)).macro;

            Assert.Equal(("3", "Feature"), (macro.id, macro.name));
        }
    }
}
