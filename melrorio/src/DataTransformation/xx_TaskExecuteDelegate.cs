namespace melrorio.DataTransformation
{
    /// <summary>
    /// Function run by a procedure task on a row.
    /// </summary>
    public delegate void xx_TaskExecuteDelegate(xx_NameValueCollection data, xx_Task task, object[] args);
}
