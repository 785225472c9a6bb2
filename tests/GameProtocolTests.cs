/*
 * xUnit tests that pin GameProtocol's protobuf wire format: exact bytes per field, which defaults
 * produce no output, presence checks, keeping unknown fields through a round trip, and negative
 * packet counts.
 */
using System.IO;
using GameProtocolNet;
using ProtoBuf;
using Xunit;

public class GameProtocolTests
{
	static byte[] Encode(GameProtocol message)
	{
		var stream = new MemoryStream();
		Serializer.Serialize(stream, message);
		return stream.ToArray();
	}

	static GameProtocol Decode(byte[] bytes) => Serializer.Deserialize<GameProtocol>(new MemoryStream(bytes));

	[Fact]
	public void EncodesAndDecodesEveryFieldUnderItsNumber()
	{
		var message = new GameProtocol { result = "r", callMethod = "m", callBackPath = "p", packetCnt = 3 };
		message.args.AddRange(new[] { "a", "", "b" });
		var bytes = Encode(message);
		// Each tag byte is field number shifted left by three plus wire type, e.g. 0x20 is field 4
		// as a varint and 0x2A is field 5 length-delimited; every args element gets its own tag.
		Assert.Equal(new byte[] { 0x0A, 1, (byte)'r', 0x12, 1, (byte)'m', 0x1A, 1, (byte)'p', 0x20, 3,
			0x2A, 1, (byte)'a', 0x2A, 0, 0x2A, 1, (byte)'b' }, bytes);
		var decoded = Decode(bytes);
		Assert.Equal(("r", "m", "p", 3), (decoded.result, decoded.callMethod, decoded.callBackPath, decoded.packetCnt));
		Assert.Equal(new[] { "a", "", "b" }, decoded.args);
	}

	[Fact]
	public void DefaultsStayOffTheWireAndPresenceFollowsTheField()
	{
		Assert.Empty(Encode(new GameProtocol()));
		// Both an empty string and null for these fields encode to nothing, and decoding gives ""
		// back while the Has checks still report false.
		var empty = new GameProtocol { result = "", callBackPath = null };
		Assert.Empty(Encode(empty));
		var decoded = Decode(Encode(empty));
		Assert.Equal(("", "", ""), (decoded.result, decoded.callMethod, decoded.callBackPath));
		Assert.False(decoded.HasResult());
		Assert.False(decoded.HasCallBackPath());
		var set = Decode(Encode(new GameProtocol { result = "r", callBackPath = "p" }));
		Assert.True(set.HasResult());
		Assert.True(set.HasCallBackPath());
	}

	[Fact]
	public void UnknownFieldsAreKeptAndWrittenBack()
	{
		// 0x48 is field 9 as a varint holding 7; the round trip must reproduce these bytes
		// exactly.
		var bytes = new byte[] { 0x0A, 1, (byte)'r', 0x48, 7 };
		var decoded = Decode(bytes);
		Assert.Equal("r", decoded.result);
		Assert.Equal(7, Extensible.GetValue<int>(decoded, 9));
		Assert.Equal(bytes, Encode(decoded));
	}

	[Fact]
	public void NegativePacketCntRoundTripsInTenBytes()
	{
		var bytes = Encode(new GameProtocol { packetCnt = -5 });
		// A negative int32 varint is sign-extended to ten bytes, plus the one tag byte.
		Assert.Equal(11, bytes.Length);
		Assert.Equal(-5, Decode(bytes).packetCnt);
	}
}
