/*
 * Result states for service calls. With DataContract and EnumMember, each value serializes by its
 * member name.
 */
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
	[DataContract]
	public enum ErgebnisStatusEnum
	{
		[EnumMember]
		Erfolg = 0,
		[EnumMember]
		Fehler = 1,
		[EnumMember]
		UnerwarteterFehler = 2
	}
}
