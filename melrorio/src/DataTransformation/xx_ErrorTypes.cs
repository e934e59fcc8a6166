namespace melrorio.DataTransformation
{
    public enum xx_ErrorTypes
    {
        Error,
        Warning,
        Message
    }
}
