namespace TORVELIA.JALREMEX.QK8Seikyu4.Meisai
{
    /// <summary>
    /// 明細画面で表示する明細の種類
    /// </summary>
    public enum MeisaiType
    {
        /// <summary>請求明細</summary>
        Seikyu,

        /// <summary>入金明細</summary>
        Nyukin,
    }
}
