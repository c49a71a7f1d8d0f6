using System;
using System.ServiceModel;
using System.Threading.Tasks;
using WelsaLio.Device.AudioProcessors.API.DolbyCP950;
using Xunit;
using Cp850 = WelsaLio.Device.AudioProcessors.API.DolbyCP850;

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
            client.Abort();
            fake.Dispose();
        }

        [Fact]
        public async Task GetGainAsync_RaisesGetGainCompletedWithTheGainSent()
        {
            fake.Reply("getGain", "<gain>-12.5</gain>");
            var completed = new TaskCompletionSource<getGainCompletedEventArgs1>(TaskCreationOptions.RunContinuationsAsynchronously);
            client.getGainCompleted += (sender, e) => completed.SetResult(e);

            client.getGainAsync(new getGainRequest());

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

        [Fact]
        public async Task GetSerialNumberAsync_OnlyOnTheCp950_RaisesItsEventWithTheSerialNumber()
        {
            fake.Reply("getSerialNumber", "<serialNumber>SN-0042</serialNumber>");
            var completed = new TaskCompletionSource<getSerialNumberCompletedEventArgs>(TaskCreationOptions.RunContinuationsAsynchronously);
            client.getSerialNumberCompleted += (sender, e) => completed.SetResult(e);

            client.getSerialNumberAsync(new getSerialNumberRequest());

            var args = await completed.Task.WaitAsync(Wait);
            Assert.Equal("SN-0042", args.Result.serialNumber);
        }

        [Fact]
        public void Cp850SetGain_SendsTheGainInTheSharedContract()
        {
            fake.Reply("setGain", "");
            var cp850 = new Cp850.SystemManagementService_v1_1Client(new BasicHttpBinding(), new EndpointAddress(fake.Url));

            cp850.EndsetGain(cp850.BeginsetGain(new setGainRequest { gain = "-3.0" }, null, null));
            cp850.Abort();

            Assert.True(fake.Requests.TryDequeue(out var request));
            Assert.Equal("setGain", request.Operation);
            Assert.Contains($"<setGainRequest xmlns=\"{SoapFake.SchemaNamespace}\"><gain>-3.0</gain></setGainRequest>", request.Envelope);
        }
    }
}
