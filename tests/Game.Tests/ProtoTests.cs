/*
 * Round-trips each heartbeat message through ProtoSerializer: it serializes by id into a memory
 * stream, rewinds the stream, and checks that parsing by the same id returns an object of the
 * original type.
 */
using System.IO;
using Xunit;

namespace Game.Tests
{
    public class ProtoTests : EngineTest
    {
        [Fact]
        public void HeartbeatWrittenBySerializeIsReadBackByItsId()
        {
            foreach (ProtoID id in new[] { ProtoID.cs_heartbeat_rep, ProtoID.sc_heartbeat_rsp })
            {
                var stream = new MemoryStream();
                object message = id == ProtoID.cs_heartbeat_rep ? (object)new cs_heartbeat_rep() : new sc_heartbeat_rsp();
                ProtoSerializer.Serialize(id, stream, message);
                stream.Position = 0;
                Assert.IsType(message.GetType(), ProtoSerializer.ParseFrom(id, stream));
            }
        }
    }
}
