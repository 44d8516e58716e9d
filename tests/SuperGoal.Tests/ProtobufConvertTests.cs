/*
 * Checks ProtobufConvert round trips in four cases. The first is an envelope whose body is itself
 * a serialized request, which is also read back from an offset inside a larger buffer. The others
 * are a compressed request, and bytes that are not a message, or a null array, giving null.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using SuperGoal;
using Xunit;

namespace SuperGoal.Tests
{
    public class ProtobufConvertTests
    {
        static MessageEnvelope Envelope()
        {
            var request = new GetServerVersionRequest { Environment = "Production", VersionID = "1.0.0", ChannelID = "c1" };
            return new MessageEnvelope { MessageID = "m1", MessageType = "GetServerVersionRequest", Body = ProtobufConvert.SerializeObjectByte(request) };
        }

        [Fact]
        public void EnvelopeRoundTripsPlainAndInsideALargerBuffer()
        {
            byte[] bytes = ProtobufConvert.SerializeObjectByte(Envelope());
            var back = ProtobufConvert.DeserializeObjectByte<MessageEnvelope>(bytes);
            Assert.Equal("GetServerVersionRequest", back.MessageType);
            Assert.Equal("c1", ProtobufConvert.DeserializeObjectByte<GetServerVersionRequest>(back.Body).ChannelID);

            // The message sits between three leading and four trailing bytes; reading from offset
            // 3 for its length must ignore both.
            byte[] framed = new byte[bytes.Length + 7];
            System.Array.Copy(bytes, 0, framed, 3, bytes.Length);
            Assert.Equal("m1", ProtobufConvert.DeserializeObjectByte<MessageEnvelope>(framed, 3, bytes.Length).MessageID);
        }

        [Fact]
        public void CompressedRequestRoundTrips()
        {
            var request = new GetServerVersionRequest { Environment = "Production", VersionID = "1.0.0", ChannelID = "c1" };
            byte[] zipped = ProtobufConvert.SerializeObjectByteCompression(request);
            // 0x1f is the first gzip magic byte, showing the output is gzip-compressed.
            Assert.Equal(0x1f, zipped[0]);
            // The true flag makes the reader decompress before parsing.
            Assert.Equal("1.0.0", ProtobufConvert.DeserializeObjectByte<GetServerVersionRequest>(zipped, true).VersionID);
        }

        [Fact]
        public void BytesThatAreNotAMessageGiveNull()
        {
            // Unparsable bytes come back as null rather than an exception, and so does a null
            // array.
            Assert.Null(ProtobufConvert.DeserializeObjectByte<MessageEnvelope>(new byte[] { 0xff, 0xff, 0xff, 0x01, 0x02 }));
            Assert.Null(ProtobufConvert.DeserializeObjectByte<MessageEnvelope>((byte[])null));
        }
    }
}
