/*
 * Scans XML in pull style. Each Read moves to the next '<' and sets tagName, stopping at a space,
 * so attributes are dropped. It also sets isOpeningTag, and for opening tags it sets content to
 * the trimmed text before the next '<'. For "<a x='1'>hi</a>", one Read gives "a", true, "hi" and
 * the next gives "a", false. Read(endingTag) returns false at the matching close.
 */
using System;
using UnityEngine;

// Tiny XML reader

public class TinyXmlReader 
{
	private string xmlString = string.Empty;
	private int idx;
	public string tagName = string.Empty;
	public bool isOpeningTag; 
	public string content = string.Empty;

	public TinyXmlReader( string newXmlString ){
		xmlString = newXmlString;
	}

	private int IndexOf( char _c, int _i )
	{
		for (int i = _i; i < xmlString.Length; ++i)
			if( xmlString[ i ] == _c )
				return i;
		return -1;
	}

	public bool Read()
	{
		if( idx > -1 ) 
			idx = xmlString.IndexOf("<",idx);
		
		if ( idx == -1 ) 
			return false;
			
		idx++;
		int idx_of_angle_bracket = IndexOf('>', idx);
		int idx_of_space = IndexOf(' ',idx);
		
		// The name ends at whichever of the space or '>' comes first.
		if ( idx_of_space == -1 || idx_of_angle_bracket < idx_of_space ) 
			idx_of_space = idx_of_angle_bracket;
		
		if ( idx_of_angle_bracket == -1 ) 
			return false;
		
		tagName = xmlString.Substring( idx, idx_of_space - idx );
		idx = idx_of_angle_bracket;
		
		if ( tagName.StartsWith("/") ) 
		{
			isOpeningTag = false;
			tagName = tagName.Remove(0, 1);
		}
		else 
			isOpeningTag = true;
		
		
		if ( isOpeningTag )
		{
			int idx2 = xmlString.IndexOf("<",idx);
			if ( idx2 == -1 ) 
				return false;
				
			content = xmlString.Substring( idx+1, idx2 - idx - 1  );
			content = content.Trim();
		}
		
		return true;
	}
	
	public bool Read( string endingTag )
	{
		bool read = Read();
		if ( tagName == endingTag && !isOpeningTag )
			read = false;
		
		return read;
	}
}
