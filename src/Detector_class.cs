/*
 * Models one radio detector as plain properties for identity, configuration, measured levels,
 * counters and link readings. Helper methods turn the raw values into display text (state,
 * version, battery voltage and resistance, smoke and drift percent) and into a 0-10 link quality.
 * State packs a state code in its low four bits and flag bits above it, and Faults is a bitmask;
 * the private enums at the end name these codes. ClearVariables and ClearState reset measurements
 * and status separately, and CompareTo and FindTo match detectors by ID alone.
 */
using System;

namespace RLC_Configurator {
	[Serializable]
	public class Detector_class : IComparable {
		public static readonly int SPEC_DATA_LEN = 10;
		public static readonly int NAME_LEN = 16;

		public bool fExist { get; set; }
		public bool fChanged { get; set; }
		public UInt16 Type { get; set; }
		public Byte ConfStatus { get; set; }
		/// <summary>
		/// Low four bits hold a STATES code and bits 4-7 hold ADD_STATE_BIT flags; GetStateString
		/// decodes both.
		/// </summary>
		public Byte State { get; set; }
		public Byte Faults { get; set; }
		public UInt16 Version { get; set; }
		public DateTime DateProd { get; set; }
		public UInt16 CfgReg { get; set; }
		public UInt32 ID { get; set; }
		public UInt32 NetID { get; set; }

		public UInt16 rf_Freq { get; set; }
		public Byte rf_Addr { get; set; }
		public Byte rf_Loop { get; set; }
		public Byte rf_Channel { get; set; }


		public UInt16 NormLevel { get; set; }
		public UInt16 PreFireLevel { get; set; }
		public UInt16 FireLevel { get; set; }
		public UInt16 DriftLevel { get; set; }
		public UInt16 BATtLevel { get; set; }
		public UInt16 CurLevel { get; set; }
		public UInt16 CurLevelPercent { get; set; }

		public UInt16 NativeDevFault { get; set; }
		public UInt16 Dark { get; set; }
		public Int16 DriftFactor { get; set; }
		public UInt16 DriftPercent { get; set; }
		public UInt16 MCUTemperature { get; set; }

		public UInt16 VBat { get; set; }
		public UInt16 VBatLoad { get; set; }

		public string DevName { get; set; }
		public string ObjName { get; set; }
		public Byte[] NativeSpecData { get; set; }
		public Byte Fire2FromGroupNo { get; set; }




public UInt16 test_counter { get; set; }
public UInt16 fire_counter { get; set; }
public UInt16 alarm_counter { get; set; }
public UInt32 test_time_total { get; set; }
public UInt32 fire_time_total { get; set; }
public UInt32 alarm_time_total { get; set; }
public UInt32 work_time_total { get; set; }


public UInt16 SmokeLevelPercent { get; set; }
public UInt16 DriftLevelPercent { get; set; }
public UInt16 TempC { get; set; }


public SByte RSSI_FromRL { get; set; }
public SByte RSSI_ToRL { get; set; }
public Byte LossCounter { get; set; }



		public override string ToString() {
			return this.DevName;
		}

		/// <summary>
		/// Throws ArgumentException for null or a non-detector argument, since the as cast yields
		/// null in both cases.
		/// </summary>
		public int CompareTo(Object o) {
			Detector_class det;

			det = o as Detector_class;
			if(det == null)
				throw new ArgumentException("Device is not a Detector_class object.");

			if(det.ID < this.ID) return -1;
			else if(det.ID == this.ID) return 0;
			else if(det.ID > this.ID) return 1;


			return 0;
		}

		/// <summary>
		/// The is check is false for null as well, so null also throws before the ID comparison.
		/// </summary>
		public bool FindTo(Object o) {
			Detector_class det;

			det = o as Detector_class;
			if(!(o is Detector_class))
				throw new ArgumentException("Device is not a Detector_class object.");


			if(det.ID == this.ID)   return true;
			else										return false;
		}




		#region --- variables --------------------------

		/// <summary>
		/// Strings start empty, so ToString on a new object gives "" rather than null; State keeps
		/// its default 0, the NOT_PRESENT code.
		/// </summary>
		public Detector_class() {
			this.fExist = false;
			this.ConfStatus = 0;
			
			
			this.ID = 0;

			this.NormLevel = 0;
			this.PreFireLevel = 0;
			this.FireLevel = 0;
			this.DriftLevel = 0;
			this.BATtLevel = 0;
			this.CurLevel = 0;
			this.Dark = 0;


			this.ObjName = "";
			this.DevName = "";

			this.NativeSpecData = new Byte[SPEC_DATA_LEN];
			this.Fire2FromGroupNo = 0;





this.test_counter = 0;
this.fire_counter = 0;
this.alarm_counter = 0;
  this.test_time_total = 0;
  this.fire_time_total = 0;
  this.alarm_time_total = 0;
  this.work_time_total = 0;


this.SmokeLevelPercent = 0;
this.DriftLevelPercent = 0;
		this.TempC = 0;
		this.CurLevelPercent = 0;

this.fChanged = false;
this.NativeDevFault = 0;
this.RSSI_FromRL = 0;
  this.RSSI_ToRL = 0;
  this.LossCounter = 0;


		}

		/// <summary>
		/// Очищает все изменяющиеся переменные
		/// </summary>
		public void ClearVariables() {
			// Only readings, counters and link statistics are reset; identity, thresholds and
			// names stay, and State and Faults are left to ClearState.
			this.CurLevel = 0;
			this.Dark = 0;


this.test_counter = 0;
this.fire_counter = 0;
this.alarm_counter = 0;
this.test_time_total = 0;
this.fire_time_total = 0;
this.alarm_time_total = 0;
this.work_time_total = 0;


this.SmokeLevelPercent = 0;
this.DriftLevelPercent = 0;
		this.TempC = 0;
		this.CurLevelPercent = 0;

this.NativeDevFault = 0;
this.RSSI_FromRL = 0;
this.RSSI_ToRL = 0;
this.LossCounter = 0;

		}

		/// <summary>
		/// State code NORM (0x05) with every flag bit cleared.
		/// </summary>
		public void ClearState() {
			this.State = (Byte)STATES.ENDP_STATE_NORM;
			this.Faults = 0;
		}



		#endregion

		// === ========================================
		// --- Вычислить качество РФ связи по RSSI
		// RSSI_FromRL - уровень приема расширителем

		public int GetRFQuality() {
			int qual = 0;

			SByte rssi = this.RSSI_FromRL;
			// Maps the SENSITIVITY_LOW to SENSITIVITY_HIGH range onto 0-10 in steps of 6: -60
			// gives (-60+90)/6 = 5, and -95 gives -5/6, which integer division truncates to 0.
			qual = (rssi - (int)RF_SENS_LEVELS.SENSITIVITY_LOW) /6;

			// Zero is taken as no reading and returns -1 before clamping; -100 gives -1 and is
			// clamped to 0.
			if(rssi == 0)
				return -1;

			if(qual < 0)
				qual = 0;
			if(qual > 10)
				qual = 10;

			return qual;
		}





		#region --- Functions -----------------
		public string GetStateString() {
			string strValue;

			strValue = "";

			if((this.Type == 0) || (this.ID == 0))
				return "";

			Byte value = (byte)(this.State & 0x0F);

			// Codes without a case here, such as 3, 4, 0x0E and 0x0F, leave the base text empty,
			// as do NOT_PRESENT and CONF_DISABLED.
			switch(value) {
				case (int)STATES.ENDP_STATE_NOT_PRESENT:
					strValue = "";
					break;
				case (int)STATES.ENDP_STATE_CONF_DISABLED:
					strValue = "";
					break;
				case (int)STATES.ENDP_STATE_POWER_DOWN:
					strValue = "Знятий з бази";
					break;
				case (int)STATES.ENDP_STATE_NORM:
					strValue = "Норма";
					break;
				case (int)STATES.ENDP_STATE_PREFIRE_GROUP:
					strValue = "ПередПожежа в групі";
					break;
				case (int)STATES.ENDP_STATE_PREFIRE:
					strValue = "ПередПожежа";
					break;
				case (int)STATES.ENDP_STATE_FIRE:
					strValue = "ПОЖЕЖА";
					break;
				case (int)STATES.ENDP_STATE_MANUAL_TEST:
					strValue = "Тест 'Пожежа'";
					break;
				case (int)STATES.ENDP_STATE_DIAGNOSTIC:
					strValue = "Діагностика";
					break;
				case (int)STATES.ENDP_STATE_ALARM:
					strValue = "Тривога";
					break;
				case (int)STATES.ENDP_STATE_STOLEN:
					strValue = "Вкрадений";
					break;
				case (int)STATES.ENDP_STATE_LOST:
					strValue = "Втрата зв'язку";
					break;
			} // switch(value)

			// Flag bits append comma-separated notes to the base text; LOCK adds nothing.
			if((this.State & (int)ADD_STATE_BIT.CASE_OPEN) != 0)
				strValue += ", відкр. корпус";
			if((this.State & (int)ADD_STATE_BIT.HIGHLIGHT_ON) != 0)
				strValue += ", включ. підсвітка";
			if((this.State & (int)ADD_STATE_BIT.SOUNDER_ON) != 0)
				strValue += ", включ. оповіщ.";

			if(this.Faults != 0) {
				Byte fault_value = this.Faults;
				// In the NORM state a fault text replaces the whole string, flag notes included;
				// checks run BAT, sensor, drift, so the last set bit wins, e.g. Faults 0x05 shows
				// the drift text.
				if(value == (Byte)STATES.ENDP_STATE_NORM) {
					if((fault_value & (Byte)FAULTS_BIT.FAULT_BAT) != 0) {
						strValue = "Неспр. BAT";
					}
					if((fault_value & (Byte)FAULTS_BIT.FAULT_Sensor) != 0) {
						strValue = "Неспр. сенсора";
					}
					if((fault_value & (Byte)FAULTS_BIT.FAULT_Drift) != 0) {
						strValue = "Неспр. компенс. дрейфу";
					}
				}
			} // if(deviceRecord.Faults != 0)

			return strValue;
		}




		public string GetVersionString() {
			// Version holds major*100+minor: 105 gives "v1.05", the D2 format keeping the leading
			// zero.
			int i1 = this.Version / 100;
			int i2 = this.Version % 100;
			return "v" + i1.ToString() + "." + i2.ToString("D2");
		}




		public string GetSmokePercent() {
			if((this.Type == 0) || (this.ID == 0))
				return "";

			// Share of the span from NormLevel to FireLevel after removing drift: CurLevel 150,
			// NormLevel 100, DriftFactor 10, FireLevel 200 give 40*100/100 = 40; results are
			// truncated and may fall below 0 or exceed 100.
			int i1 = this.CurLevel - this.NormLevel - this.DriftFactor;
			int i2 = this.FireLevel - this.NormLevel;
			if(i2 == 0)
				return "";
			return (i1 * 100 / i2).ToString();
		}




		public string GetDriftPercent() {
			if((this.Type == 0) || (this.ID == 0))
				return "";

			if(this.DriftFactor < 0)
				return "0";

			if(this.DriftLevel == this.NormLevel)
				return "";

			// DriftFactor 20 with DriftLevel 140 and NormLevel 100 gives 20*100/40 = 50; the
			// equality check above prevents division by zero.
			return (this.DriftFactor * 100 / (this.DriftLevel - this.NormLevel)).ToString();
		}




		public string GetVbatString() {
			if( (this.Type == 0) || (this.ID == 0))
				return "";

			// VBat is in hundredths: 305 becomes "3.05".
			int i1 = VBat/100;
			int i2 = VBat%100;

			return i1.ToString() + "." + i2.ToString("D2");
		}




		public string GetRbatString() {
			if((this.Type == 0) || (this.ID == 0))
				return "";

			int deltaV = this.VBat - this.VBatLoad;
			if(deltaV >= 0) {
				int i1 = 200;
				// Divisor is 70 for type 2, 10 for type 3 and 200 otherwise; a negative drop under
				// load returns "0.0".
				switch(this.Type) {
					case 2:
						i1 = 70;
						break;
					case 3:
						i1 = 10;
						break;
				}
				// VBat 300, VBatLoad 286 and the default divisor give 14*1000/200 = 70, printed
				// "0.70".
				int R = (deltaV * 1000)/i1;
				int i2 = R/100;
				int i3 = R%100;

				return i2.ToString() + "." + i3.ToString("D2");
			}
			return "0.0";
		}
		#endregion


		#region --- Definitions --------------------
		enum ADD_STATE_BIT {
			SOUNDER_ON = (1 << 4),
			HIGHLIGHT_ON = (1 << 5),
			CASE_OPEN = (1 << 6),
			LOCK = (1 << 7)
		}

		public enum CONFIG_STATUS {
			ENDP_CONF_STATUS_NOT_PRESENT = 0,
			ENDP_CONF_STATUS_CONF_DISABLED = 1,
			ENDP_CONF_STATUS_ENABLED = 2
		}

		enum STATES {
			ENDP_STATE_NOT_PRESENT = 0x00,
			ENDP_STATE_CONF_DISABLED = 0x01,
			ENDP_STATE_POWER_DOWN = 0x02,
			ENDP_STATE_NORM = 0x05,
			ENDP_STATE_PREFIRE_GROUP = 0x06,
			ENDP_STATE_PREFIRE = 0x07,
			ENDP_STATE_FIRE = 0x08,
			ENDP_STATE_MANUAL_TEST = 0x09,
			ENDP_STATE_DIAGNOSTIC = 0x0A,
			ENDP_STATE_ALARM = 0x0B,
			ENDP_STATE_STOLEN = 0x0C,
			ENDP_STATE_LOST = 0x0D
		}

		enum FAULTS_BIT {
			FAULT_BAT = (1 << 0),
			FAULT_Sensor = (1 << 1),
			FAULT_Drift = (1 << 2),
			FAULT_System = (1 << 3),
			FAULT_Hardware = (1 << 4),
		}

		/// <summary>
		/// GetRFQuality counts from SENSITIVITY_LOW; its top value 10 is reached exactly at
		/// SENSITIVITY_HIGH, 60 units higher.
		/// </summary>
		enum RF_SENS_LEVELS {
			SENSITIVITY_MIN = -110,
			SENSITIVITY_LOW = -90,
			SENSITIVITY_HIGH = -30
		}

		#endregion

	}
}
