/*
 * Declares a self-serializing contract and the four ways a member can be serialized.
 */
namespace Talvolia.Belmevel.Serialization
{
    public interface IXmlSerializable
	{
		string Serialize();
		void Deserialize(string dataString);
		
    }

    public enum MemberSerializeMethod
	{
		NotSerialized,
		AsPrimitive,
		AsChildReference,
		AsComponentCollection
	}
}
