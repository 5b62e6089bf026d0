/*
 * Composite key that pairs a claim date with a patient ID. It sorts by date first and by patient
 * ID only when the dates are equal.
 */
using System;

namespace TORVELIA.JALREMEX.QK8Seikyu4.Data
{
    public struct ZandakaRecordKey
        : System.IComparable<ZandakaRecordKey>
    {
        public System.DateTime ClaimDate;
        public int PatientID;

        public ZandakaRecordKey(System.DateTime claimDate, int patientID)
        {
            ClaimDate=claimDate;
            PatientID=patientID;
        }

        /// <summary>
        /// With the same date, IDs 3 and 5 give a negative result; when the dates differ, the IDs
        /// are ignored.
        /// </summary>
        public int CompareTo(ZandakaRecordKey other)
        {
            if(this.ClaimDate==other.ClaimDate)
            {
                return this.PatientID.CompareTo(other.PatientID);
            }
            else
            {
                return this.ClaimDate.CompareTo(other.ClaimDate);
            }
        }
    }
}
