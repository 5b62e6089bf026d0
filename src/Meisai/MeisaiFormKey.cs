/*
 * An immutable key holding a patient id, claim date and patient name. Equality compares only the
 * id and the date, so two keys that differ only in name are equal. GetHashCode returns the id
 * alone, which is consistent with that equality; keys for one patient with different dates share a
 * hash.
 */
using System;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Meisai
{
	public class MeisaiFormKey
	{
		public int PatientID { get; private set; }
		public DateTime ClaimDate { get; private set; }

		public string PatientName { get; private set; }

		public MeisaiFormKey(int patientID, string patientName, DateTime claimDate)
		{
			this.PatientID = patientID;
			this.ClaimDate = claimDate;
			this.PatientName = patientName;
		}

		public override bool Equals(object obj)
		{
			return MeisaiFormKey.Equals(this, obj);
		}

		public override int GetHashCode()
		{
			return this.PatientID;
		}

		/// <summary>
		/// 自分自身と、引数の比較を行います。
		/// MeisaiFormKeyとの比較のみ有効です
		/// </summary>
		public static bool Equals(MeisaiFormKey a, object b)
		{
			if (a == null || b == null)
				return false;
			var meisaiData = b as MeisaiFormKey;
			if (meisaiData == null)
				return false;
			return a.PatientID == meisaiData.PatientID && a.ClaimDate == meisaiData.ClaimDate;
		}

	}
}
