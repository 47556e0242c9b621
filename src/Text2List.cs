/*
 * Reads a text file into a list of lines, writes a list back with one line per entry, and empties
 * a file. Each method opens and closes its own stream, so no state is kept between calls.
 */
using System.Collections.Generic;
using System.IO;

namespace ElriRex
{
	public class Text2List
	{
		
		public List<string> ReadTextFileToList(string fileName)
		{
			FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			List<string> list = new List<string>();
			StreamReader streamReader = new StreamReader(fileStream);
			streamReader.BaseStream.Seek(0L, SeekOrigin.Begin);
			// The loop ends when ReadLine returns null at end of file, so an empty file gives an
			// empty list.
			for (string text = streamReader.ReadLine(); text != null; text = streamReader.ReadLine())
			{
				list.Add(text);
			}
			streamReader.Close();
			fileStream.Close();
			return list;
		}
		
		/// <summary>
		/// With the default Create an existing file is truncated first, so no old line remains
		/// past the newly written text.
		/// </summary>
		public void WriteListToTextFile(List<string> list, string txtFile, FileMode mode = FileMode.Create)
		{
			FileStream fileStream = new FileStream(txtFile, mode, FileAccess.Write);
			StreamWriter streamWriter = new StreamWriter(fileStream);
			streamWriter.Flush();
			streamWriter.BaseStream.Seek(0L, SeekOrigin.Begin);
			int i = 0;
			while (i < list.Count)
			{
				streamWriter.WriteLine(list[i]);
				i++;
			}
			streamWriter.Flush();
			streamWriter.Close();
			fileStream.Close();
		}
		
		/// <summary>
		/// FileMode.Create truncates an existing file or creates a new one, and the method returns
		/// a new empty list.
		/// </summary>
		public List<string> ClearTextFile(string fileName)
		{
			FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
			List<string> result = new List<string>();
			fileStream.Close();
			return result;
		}
	}
}
