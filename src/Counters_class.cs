/*
 * Holds one device's event counts and accumulated times for fire, alarm, loss and test, plus a
 * total time, as serializable properties that start at zero; ToString yields an empty string.
 */
using System;

namespace RLC_Configurator {
    [Serializable]
    public class Counters_class {
		public static readonly int DATA_LEN = 22;

		public UInt16 FireCounter { get; set; }
		public UInt16 AlarmCounter { get; set; }
		public UInt16 LostCounter { get; set; }
		public UInt16 TestCounter { get; set; }
		public UInt32 FireTime { get; set; }
		public UInt32 AlarmTime { get; set; }
		public UInt32 LostTime { get; set; }
		public UInt32 TestTime { get; set; }
		public UInt32 TotalTime { get; set; }

		public override string ToString() {
			return "";
		}

		public Counters_class() {
			FireCounter = 0;
			AlarmCounter = 0;
			TestCounter = 0;
			FireTime = 0;
			AlarmTime = 0;
			TestTime = 0;
			TotalTime = 0;
		}


	}
}
