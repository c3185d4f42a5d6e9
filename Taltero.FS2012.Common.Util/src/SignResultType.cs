/*
 * Holds an authentication result as a state value plus a TimeSpan of remaining time, both exposed
 * as plain get/set properties over private fields with no checks.
 */
using System;

namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// 인증 정보
    /// </summary>
    public class SignResultType
    {
        private EnumSignResultState m_SignResultState;

        /// <summary>
        /// 인증상태
        /// </summary>
        public EnumSignResultState SignResultState
        {
            get { return m_SignResultState; }
            set { m_SignResultState = value; }
        }

        private TimeSpan m_LeftTime;

        /// <summary>
        /// 인증실패에 따른 남은시간
        /// </summary>
        public TimeSpan LeftTime
        {
            get { return m_LeftTime; }
            set { m_LeftTime = value; }
        }
    }
}
