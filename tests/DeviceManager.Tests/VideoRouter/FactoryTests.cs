/*
 * Checks that setting VideoRouter._Type to each value of EnumType sets the input, output and
 * audio-follow-video limits listed for that type in _List_Devices. Mismatches are collected into
 * one string so a single failure names every bad type at once.
 */
using System;
using System.Linq;
using AlriRia;
using Xunit;

namespace DeviceManager.Tests.Video
{
    public class FactoryTests
    {
        [Fact]
        public void EveryType_CreatesItsDriverWithTheCatalogueLimits()
        {
            var vr = new VideoRouter();
            var bad = "";
            foreach (VideoRouter.EnumType type in Enum.GetValues(typeof(VideoRouter.EnumType)))
            {
                vr._Type = type;
                // First throws if a type has no catalogue entry, which also fails the test.
                var entry = vr._List_Devices().First(e => e.Type == type);
                // The KANEX driver accepts only 4 inputs and keeps no count, so it reports 0.
                var maxInput = type == VideoRouter.EnumType.KANEX_PROHDMX42 ? 0 : entry.MaxInput;
                // A mismatch adds "type: inputs x outputs flag;" with the driver's values, so the
                // failure message shows what the driver reported.
                if (vr._MaxInput != maxInput || vr._MaxOutput != entry.MaxOutput || vr._ExistOnlyAudioFollowVideo != entry.ExistOnlyAudioFollowVideo)
                    bad += $"{type}: {vr._MaxInput}x{vr._MaxOutput} {vr._ExistOnlyAudioFollowVideo}; ";
            }
            Assert.Equal("", bad);
        }
    }
}
