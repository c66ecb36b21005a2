/*
 * Decodes configurator data in two forms: comma-separated name=value text, which Parse loads into
 * Dict after clearing both dictionaries, and a fixed-layout little-endian byte block copied into
 * an RLC_class. The ConvertTo helpers decode single value strings whose first character selects
 * the format.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Text;

namespace RLC_Configurator
{
	internal class ParamParser
	{
		public string Source;
		const int NAME_LEN_MAX = 16;
		public Dictionary<string, object> Dict = new Dictionary<string, object>();
		public Dictionary<string, object> DictValue= new Dictionary<string, object>();


		public void Parse(string s)
		{
			// re finds tokens with an alphanumeric name and a value of word characters or hyphens;
			// re1 splits each into name and value, so "a=d10,b=xFF" gives a→"d10" and b→"xFF".
			Regex re = new Regex(@"[a-zA-Z0-9]+=[\w-]+(?=,)|[a-zA-Z0-9]+=[\w-]+|[a-zA-Z0-9]+=[\w-]+$");
			Regex re1 = new Regex(@"[a-zA-Z0-9]+(?==)|[\w-]+$");

			MatchCollection res = re.Matches(s);
			Dict.Clear();
			DictValue.Clear();

			foreach (Match m in res)
			{
				MatchCollection _res = re1.Matches(m.Value);
				if (_res.Count == 2)
				{
					// Add throws ArgumentException when a name repeats in one string.
					Dict.Add(_res[0].Value, _res[1].Value);
				}
			}
		}



		/// <summary>
		/// Returns -1 with rlc untouched when the buffer is too short; len &lt; 72 short-circuits
		/// before bytes 7-8 are read.
		/// </summary>
		public int Parse(byte[] buf, RLC_class rlc)
		{
			int len = buf.Length;

			// 72 bytes, 74 with the loss time that versions above 0x6401 add
			if (len < 72 || (len < 74 && (buf[7] + (buf[8] << 8)) > 0x6401))
			{
				// ошибка
				return -1;
			}

			rlc.Type = (UInt16)(buf[1] + (buf[2] << 8));
			rlc.ID = (UInt32)(buf[3] + (buf[4] << 8) + (buf[5] << 16) + (buf[6] << 24));
			rlc.SW_Version = (UInt16)(buf[7] + (buf[8] << 8));
			rlc.HW_Version = (UInt16)(buf[9] + (buf[10] << 8));
			// An impossible date makes the DateTime constructor throw after earlier fields were
			// already written to rlc.
			rlc.DateProd = new DateTime(2000 + buf[13], buf[12], buf[11]);
			rlc.DevName = Encoding.ASCII.GetString(buf, 14, 16);
			rlc.ProdControl = (UInt16)(buf[30] + (buf[31] << 8));
			rlc.NetID = (UInt32)(buf[32] + (buf[33] << 8) + (buf[34] << 16) + (buf[35] << 24));
			rlc.rf_Freq = (UInt16)(buf[36] + (buf[37] << 8));
			rlc.rf_Channel = buf[38];
			rlc.ChType = buf[39];
			rlc.rf_Addr = buf[40];
			rlc.EndP_AddrOffset = buf[41];
			rlc.EndP_Sniff_Period = (UInt16)(buf[42] + (buf[43] << 8));
			rlc.EndP_CfgRegDefault = (UInt16)(buf[44] + (buf[45] << 8));
			rlc.EndP_OptionsDefault = (UInt16)(buf[46] + (buf[47] << 8));
			rlc.Feauteres = (UInt16)(buf[48] + (buf[49] << 8));
			rlc.ObjName = Encoding.GetEncoding(1251).GetString(buf, 50, NAME_LEN_MAX);
			rlc.LastDateChange = new DateTime(2000 + buf[71], buf[70], buf[69], buf[68], buf[67], buf[66]);

			if (rlc.SW_Version > 0x6401)
			{
				rlc.Endp_LossDefTime = (UInt16)(buf[72] + (buf[73] << 8));
			}

			return 0;
		}
		/// <summary>
		/// "d42" gives 42, "x1F" gives 31, a leading digit parses the whole string as decimal, and
		/// any other prefix gives 0; bad digits or a bare prefix make Convert throw.
		/// </summary>
		public uint ConvertToU32(string s)
		{
			if (s=="") return 0;
			uint res = 0;
			var ss = s.Substring(1);

			switch (s[0])
			{
				case 'd':
					res = Convert.ToUInt32(ss);
					break;
				case 'x':
					res = Convert.ToUInt32(ss, 16);
					break;
				default: if(s[0] >= '0' && s[0] <= '9') res = Convert.ToUInt32(s);
					break;
			}


			return res;
		}
		public string ConvertToString(string s)
		{
			// Drops the one-character prefix; empty input gives null.
			if (s == "") return null;

			return s.Substring(1);
		}
		public DateTime ConvertToTime(string s)
		{
			DateTime rest = new DateTime(2018, 1, 1, 0, 0, 0);
			// Expects t plus two-digit year, month and day; hour, minute and second are read only
			// at exactly 13 characters, otherwise midnight.
			if (s == "" || s.Length < 7 || s[0] != 't') return rest;

			string tt0 = s.Substring(1, 2);
			string tt1 = s.Substring(3, 2);
			string tt2 = s.Substring(5, 2);
			UInt16 _u16= Convert.ToUInt16(tt2);
			UInt16 month = Convert.ToUInt16(tt1);
			// Day 29 of month 02 passes only when 2000+year is a leap year; time fields are not
			// checked, so an hour of 25 makes DateTime throw.
			if (month == 0 || month > 12 || _u16 == 0 || _u16 > DateTime.DaysInMonth(2000 + Convert.ToInt16(tt0), month)) return rest;
			string tt3 = "0";
			string tt4 = "0";
			string tt5 = "0";
			if (s.Length == 13) { 
				tt3 = s.Substring(7, 2);
				tt4 = s.Substring(9, 2);
				tt5 = s.Substring(11, 2);
			}
			DateTime res = new DateTime(2000 + Convert.ToInt16(tt0), Convert.ToInt16(tt1), Convert.ToInt16(tt2), Convert.ToInt16(tt3), Convert.ToInt16(tt4), Convert.ToInt16(tt5));

			return res;
		}

	}
}
