/*
 * Holds one controller's parameters and two arrays of DETECTORS_MAX detector and counter records,
 * matched by index. The constructor fills every slot with a new object, and the helper methods act
 * on every detector slot, occupied or not.
 */
using System;

namespace RLC_Configurator {
	/// <summary>
	/// Serializable lets the runtime serialize the whole object graph, so Detector_class and
	/// Counters_class must be serializable as well for that to succeed.
	/// </summary>
	[Serializable]
	public class RLC_class {
		/// <summary>
		/// Fixes the length of both arrays, so slot indexes run from 0 to 31.
		/// </summary>
		public static readonly int DETECTORS_MAX = 32;
		public static readonly int NAME_LEN = 16;

		public UInt16 Type { get; set; }
		public UInt32 ID { get; set; }
		public UInt16 SW_Version { get; set; }
		public UInt16 HW_Version { get; set; }
		public DateTime DateProd { get; set; }
		public string DevName { get; set; }
		public UInt16 ProdControl { get; set; }
		public UInt32 NetID { get; set; }
		public UInt16 rf_Freq { get; set; }
		public Byte rf_Channel { get; set; }
		public Byte ChType { get; set; }
		public Byte rf_Addr { get; set; }
		public Byte EndP_AddrOffset { get; set; }
		public UInt16 EndP_Sniff_Period { get; set; }
		public UInt16 EndP_CfgRegDefault { get; set; }
		public UInt16 EndP_OptionsDefault { get; set; }
		public UInt16 Feauteres { get; set; }
		public string ObjName { get; set; }
		public DateTime LastDateChange { get; set; }
		public UInt16 Endp_LossDefTime { get; set; }

		public Detector_class[] Detectors { get; set; }
		public Counters_class[] Counters { get; set; }

		public RLC_class() {
			this.DevName = "";
			this.ObjName = "";

			this.Detectors = new Detector_class[DETECTORS_MAX];
			this.Counters = new Counters_class[DETECTORS_MAX];
			for(int i = 0; i < DETECTORS_MAX; i++) {
				this.Detectors[i] = new Detector_class();
				this.Counters[i] = new Counters_class();
			}
		}

		public void DetectorsClearVariables() {
			foreach(Detector_class det in this.Detectors)
				det.ClearVariables();
		}

		public void DetectorsClearState() {
			foreach(Detector_class det in this.Detectors)
				det.ClearState();
		}

		public void AllDetectorsSetChanged() {
			foreach(Detector_class det in this.Detectors)
				det.fChanged = true;
		}

		// A slot is occupied when its Type is above 0, as the form tests it.
		public int DetectorsGetValidCount() {
			int cnt = 0;
			foreach(Detector_class det in this.Detectors)
				if(det.Type > 0)
					cnt++;
			return cnt;
		}
	}
}
