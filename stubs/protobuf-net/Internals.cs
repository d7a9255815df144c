// Stand-in for the two protobuf-net pieces that the ProtoBuf fragments in src/ProtoBuf name but that
// the protobuf-net package keeps to itself: IProtoSerializer (internal there) and
// TypeModel.CallbackType (protected there). Everything else comes from the package.
namespace ProtoBuf.Serializers
{
    internal interface IProtoSerializer
    {
    }
}

namespace ProtoBuf.Meta
{
    internal abstract class TypeModel
    {
        public enum CallbackType
        {
            BeforeSerialize,
            AfterSerialize,
            BeforeDeserialize,
            AfterDeserialize
        }
    }
}
