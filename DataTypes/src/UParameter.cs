/*
 * Holds one named value with its unit and further text fields; Priority starts at zero.
 */
using System;

namespace DataTypes
{
	[Serializable]
	public class UParameter
	{
		public UParameter()
		{	
			this.Priority =  0;
		}

		public string Name{get;set;}
		public string Value{get;set;}
		public string Unit{get;set;}
		public string ARB{get;set;}
		public string Genauigkeit{get;set;}
		public int Priority{get;set;}

		public override string ToString()
		{
			// Null parts concatenate as empty strings, and Trim strips tab separators left at
			// either end.
			return (Name + " \t" + Value + " \t" + Unit).Trim();
		}
	}
}
