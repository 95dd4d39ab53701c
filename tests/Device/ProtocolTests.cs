using System;
using System.IO;
using System.Linq;
using ts2x_Library;
using Xunit;

namespace Quanotra.Tests.Device
{
    public class ProtocolTests
    {
        private static byte[] Packet(ProtocolOption option, uint command, uint package, byte[] body)
        {
            Protocol protocol = new Protocol();
            protocol.Option = option;
            protocol.Command = command;
            protocol.PackageNo = package;
            protocol.EcrID = "5";
            byte[] buffer = new byte[1024];
            int count = protocol.PackageDb(body, ref buffer, body == null ? 0 : body.Length);
            return buffer.Take(count).ToArray();
        }

        private static int Check(byte[] packet, out Protocol protocol)
        {
            protocol = new Protocol();
            byte[] body = new byte[1024];
            int length = packet.Length;
            return protocol.CheckDb(packet, ref body, ref length);
        }

        [Fact]
        public void PackageDbBuildsAPacketThatCheckDbReadsBack()
        {
            byte[] packet = Packet(ProtocolOption.poOpBox, 0x6004, 300, new byte[] { 1, 2, 3 });
            Assert.Equal(13 + 3 + 2, packet.Length);
            Assert.Equal(0xAB, packet[0]);
            Assert.Equal(new byte[] { 0, 0, 0, 5, 0x60, 0x04, 0x01, 0x2C }, packet.Skip(1).Take(8).ToArray());
            Protocol protocol;
            Assert.Equal(0, Check(packet, out protocol));
            Assert.Equal(ProtocolOption.poOpBox, protocol.Option);
            Assert.Equal(0x6004u, protocol.Command);
            Assert.Equal(300u, protocol.PackageNo);
            Assert.Equal("5", protocol.EcrID);
            Assert.Equal(new byte[] { 1, 2, 3 }, protocol.DataBuffer.Take(protocol.BufferLength).ToArray());
            Assert.Equal(0, Check(Packet(ProtocolOption.poScale, 0x800E, 0, null), out protocol));
            Assert.Equal(13, Packet(ProtocolOption.poScale, 0x800E, 0, null).Length);
        }

        [Fact]
        public void CheckDbFindsBrokenPackets()
        {
            Protocol protocol;
            byte[] packet = Packet(ProtocolOption.poScale, 0x5007, 0, new byte[] { 9, 8 });
            byte[] header = (byte[])packet.Clone();
            header[0] = 0x55;
            Assert.Equal(-1, Check(header, out protocol));
            byte[] headCheck = (byte[])packet.Clone();
            headCheck[6] ^= 1;
            Assert.Equal(-2, Check(headCheck, out protocol));
            byte[] bodyCheck = (byte[])packet.Clone();
            bodyCheck[13] ^= 1;
            Assert.Equal(-3, Check(bodyCheck, out protocol));
            Assert.Equal(-4, Check(packet.Take(12).ToArray(), out protocol));
            Assert.Equal(-4, Check(packet.Take(15).ToArray(), out protocol));
        }

        [Fact]
        public void ProtocolsExecuteKeepsTheGoodPacketsOfAStream()
        {
            byte[] broken = Packet(ProtocolOption.poScale, 0x5001, 1, new byte[] { 4, 4 });
            broken[14] ^= 0xFF;
            byte[] pecr = new byte[301];
            pecr[0] = 3;
            MemoryStream stream = new MemoryStream();
            foreach (byte[] part in new[] { Packet(ProtocolOption.poScale, 0x800E, 2, null), new byte[] { 0x55 }, broken,
                Packet(ProtocolOption.poOpBox, 0x8300, 0, new byte[] { 1, 0, 1, 3 }), pecr, new byte[] { 2 } })
            {
                stream.Write(part, 0, part.Length);
            }
            Protocols protocols = new Protocols();
            Assert.True(protocols.Execute(stream));
            Assert.Equal(4, protocols.Count);
            Assert.Equal(0x800Eu, protocols[0].Command);
            Assert.Equal(2u, protocols[0].PackageNo);
            Assert.Equal(ProtocolOption.poOpBox, protocols[1].Option);
            Assert.Equal(4, protocols[1].BufferLength);
            Assert.Equal(301, protocols[2].BufferLength);
            Assert.Equal(2, protocols[3].DataBuffer[0]);
        }
    }
}
