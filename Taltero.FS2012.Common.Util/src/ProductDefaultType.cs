using System;

namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// 제품 인증 정보. Stored encrypted (CryptionCommon.ObjectToBytes); times are ticks as text.
    /// </summary>
    [Serializable]
    public class ProductDefaultType
    {
        private string m_UniqueKey;

        /// <summary>
        /// No time limit; the record belongs to this machine's MAC address.
        /// </summary>
        public ProductDefaultType()
        {
            m_UniqueKey = CryptionCommon.GetMacAddress;
        }

        /// <summary>
        /// Limited to value units of type from now.
        /// </summary>
        public ProductDefaultType(int value, EnumTimeType type) : this()
        {
            DateTime now = DateTime.Now;
            CurrentTime = now.Ticks.ToString();
            LimitTime = (now + Cryption.GetLeftTime(value, type)).Ticks.ToString();
        }

        public string LicenseKey { get; set; }

        public string ProductTypeKey { get; set; }

        public string LimitTime { get; set; }

        public string CurrentTime { get; set; }

        public bool IsUninstalled { get; set; }

        public string UniqueKey
        {
            get { return m_UniqueKey; }
        }

        public TimeSpan GetLeftTime()
        {
            return new DateTime(Int64.Parse(LimitTime)) - DateTime.Now;
        }

        /// <summary>
        /// Moves LimitTime on by value units of type.
        /// </summary>
        public void aoj(int value, EnumTimeType type)
        {
            LimitTime = (new DateTime(Int64.Parse(LimitTime)) + Cryption.GetLeftTime(value, type)).Ticks.ToString();
        }
    }
}
