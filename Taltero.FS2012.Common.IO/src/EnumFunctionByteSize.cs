using System;

namespace Taltero.FS2012.Common.IO
{
    /// <summary>
    /// 바이트 크기 계산 열거형
    /// </summary>
    /// <remarks>바이트 단위를 반환받아야 하는 함수에서 원하는 단위로 변환하여 해당 단위를 반환시킨다.</remarks>
    public enum EnumFunctionByteSize
    {
        /// <summary>
        /// 원본 단위
        /// </summary>
        Byte = 1,
        /// <summary>
        /// 킬로 단위
        /// </summary>
        KB = 1024,
        /// <summary>
        /// 메가 단위
        /// </summary>
        MB = 1024 * 1024,
        /// <summary>
        /// 기가 단위
        /// </summary>
        GB = 1024 * 1024 * 1024
    }
}
