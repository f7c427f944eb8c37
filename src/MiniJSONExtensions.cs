/*
 * Extension methods that pass a Hashtable or a string dictionary to MiniJSON for encoding, or
 * decode a string.
 */
using System.Collections;
using System.Collections.Generic;

public static class MiniJsonExtensions
{
    public static string toJson( this Hashtable obj )
    {
        return MiniJSON.jsonEncode( obj );
    }
    
		
    public static string toJson( this Dictionary<string,string> obj )
    {
        return MiniJSON.jsonEncode( obj );
    }
		
		
    public static ArrayList arrayListFromJson( this string json )
    {
        // The `as` cast gives null when the decoded value is not an ArrayList, for example a JSON
        // object.
        return MiniJSON.jsonDecode( json ) as ArrayList;
    }
		
		
    public static Hashtable hashtableFromJson( this string json )
    {
        return MiniJSON.jsonDecode( json ) as Hashtable;
    }
}
