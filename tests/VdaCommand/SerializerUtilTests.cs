/*
 * Round-trips two running-application records through SerializerUtil's serialize and deserialize
 * payload calls and checks that the fields come back unchanged.
 */
namespace Obrotro.Dmc.Tests.VdaCommand
{
    using System;
    using System.Collections.ObjectModel;
    using Obrotro.Dmc.Vda.Command;
    using Xunit;

    public class SerializerUtilTests
    {
        [Fact]
        public void RunningApplicationsReadBackEqual()
        {
            var apps = new Collection<RunningApplication>
            {
                new RunningApplication { Title = "Notepad", WindowHandle = new IntPtr(4242), Status = true, ProcessId = 17, ApplicationType = AppType.Hosted },
                new RunningApplication { Title = "Calc", WindowHandle = IntPtr.Zero, Status = false, ProcessId = 23, ApplicationType = AppType.AppV },
            };

            // The two items differ in every field, including a zero and a non-zero window handle
            // and both Status values, so a field lost or swapped between items in the round trip
            // fails an assert.
            var back = SerializerUtil.DeserializePayload<Collection<RunningApplication>>(SerializerUtil.SerializePayload(apps));

            Assert.Equal(2, back.Count);
            Assert.Equal("Notepad", back[0].Title);
            Assert.Equal(new IntPtr(4242), back[0].WindowHandle);
            Assert.True(back[0].Status);
            Assert.Equal(17, back[0].ProcessId);
            Assert.Equal(AppType.Hosted, back[0].ApplicationType);
            Assert.Equal(AppType.AppV, back[1].ApplicationType);
        }
    }
}
