namespace melrorio
{
    /// <summary>
    /// Error codes written to the trace log by xx_Debug.Fail.
    /// </summary>
    public static class xx_TraceLogCode
    {
        public const int ValueFormatInvalid = 10501;
        public const int ValueSetInvalid = 10502;
    }
}
