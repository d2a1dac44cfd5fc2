using System;
using DorlaVan;
using Xunit;

namespace LibraryTests
{
    public class CabinetMessageTests
    {
        [Fact]
        public void FrameRoundTripKeepsEveryField()
        {
            var msg = new CabinetMessage(CabinetCommand.PC_AddCardholder, 7, 9, 123456789012L, "card é");
            msg.Data = "{\"x\":1}";
            msg.SetTime(new DateTime(2026, 12, 18, 10, 30, 45));

            byte[] frame = msg.ToByte();
            Assert.Equal(144 + 7, frame.Length);

            var back = new CabinetMessage(frame);
            Assert.Equal(CabinetCommand.PC_AddCardholder, back.Command);
            Assert.Equal(7, back.Param1);
            Assert.Equal(9, back.Param2);
            Assert.Equal(123456789012L, back.Param3);
            Assert.Equal("card é", back.ParamS);
            Assert.Equal(7, back.ParSLen);
            Assert.Equal("{\"x\":1}", back.Data);
            Assert.Equal(msg.DateTime, back.DateTime);
        }

        [Fact]
        public void FrameWithoutDataAndWithLongText()
        {
            var msg = new CabinetMessage(CabinetCommand.SYS_PING, new string('a', 150));
            Assert.Equal(150, msg.ParSLen);
            Assert.Equal(0, msg.DataLen);
            var back = new CabinetMessage(msg.ToByte());
            Assert.Equal(new string('a', 100), back.ParamS);
            Assert.Equal(150, back.ParSLen);
            Assert.Equal("", back.Data);
        }

        [Fact]
        public void FrameWithBadLengthsIsRefused()
        {
            byte[] frame = new CabinetMessage(CabinetCommand.PC_Info, 1).ToByte();
            BitConverter.GetBytes(10).CopyTo(frame, 24);
            Assert.Throws<ArgumentException>(() => new CabinetMessage(frame));
        }

        [Fact]
        public void JsonRoundTripRecomputesLengths()
        {
            var msg = new CabinetMessage(CabinetCommand.PC_GetHistory, 3, "abc");
            msg.Data = "éé";
            var back = CabinetMessage.Deserialize(msg.Serialize());
            Assert.Equal(CabinetCommand.PC_GetHistory, back.Command);
            Assert.Equal(3, back.Param1);
            Assert.Equal("abc", back.ParamS);
            Assert.Equal(3, back.ParSLen);
            Assert.Equal(4, back.DataLen);
        }
    }
}
