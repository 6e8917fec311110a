/*
 * Gathers a sequence number, optional ID, date, time and raw text with a parameter list, and
 * renders them as lines of text. The list exists from construction and has only a getter, so
 * callers add to it rather than replace it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DataTypes
{
	[Serializable]
	public class UStripResult
	{
		public string RawData{get;set;}
		public int SeqNo{get;set;}
		public string ID{get;set;}
		public string Date{get;set;}
		public string Time{get;set;}

		private List<UParameter> _Parameters = new List<UParameter>();
		public List <UParameter> Parameters 
		{
			get
			{
				return _Parameters;
			}
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			
			sb.AppendLine("#" + this.SeqNo.ToString());

			if(this.ID != null && this.ID.Trim() != "") // append ID only if it contains something (not a must have)
				sb.AppendLine(this.ID);

			// A null Date or Time prints as empty, leaving only the space.
			sb.AppendLine(this.Date + " " + this.Time);
			
			// One line per parameter, in list order.
			foreach(UParameter p in this.Parameters)
			{
				sb.AppendLine(p.ToString());
			}
			
			return sb.ToString();
		}
	}
}
