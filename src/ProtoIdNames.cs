/*
 * Shared static map from protocol ID to a name string.
 */
using System.Collections.Generic;

public class ProtoIdNames {

	public static Dictionary<ProtoID, string> protoIdNames = new Dictionary<ProtoID, string> ();

}
