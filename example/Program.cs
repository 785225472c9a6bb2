/*
 * Builds a login GameProtocol message, serializes it with protobuf-net into memory, prints the
 * bytes as hyphenated hex, then decodes them and prints each field.
 */
using System;
using System.IO;
using GameProtocolNet;
using ProtoBuf;

var message = new GameProtocol { result = "ok", callMethod = "Login", callBackPath = "/login", packetCnt = 1 };
message.args.Add("player1");
var stream = new MemoryStream();
Serializer.Serialize(stream, message);
Console.WriteLine(BitConverter.ToString(stream.ToArray()));
// Serializing leaves the position at the end, so without this rewind Deserialize would read no
// bytes.
stream.Position = 0;
var decoded = Serializer.Deserialize<GameProtocol>(stream);
Console.WriteLine($"result={decoded.result} callMethod={decoded.callMethod} callBackPath={decoded.callBackPath} packetCnt={decoded.packetCnt} args={string.Join(",", decoded.args)}");
