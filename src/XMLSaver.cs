using System;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Writes an object to an XML file and reads it back with XmlSerializer.
/// </summary>
public static class XMLSaver<T> where T : class
{
	/// <summary>
	/// Replaces the file at fileName with the object's XML.
	/// </summary>
	public static void Save(T obj, string fileName)
	{
		XmlSerializer serializer = new XmlSerializer(typeof(T));
		using (FileStream stream = new FileStream(fileName, FileMode.Create))
		{
			serializer.Serialize(stream, obj);
		}
	}
	
	/// <summary>
	/// Null when the file is missing or can't be read as a T.
	/// </summary>
	public static T Load(string fileName)
	{
		if (!File.Exists(fileName))
			return null;
		try
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			using (FileStream stream = new FileStream(fileName, FileMode.Open))
			{
				return serializer.Deserialize(stream) as T;
			}
		}
		catch (Exception e) when (e is InvalidOperationException || e is IOException)
		{
			return null;
		}
	}
}
