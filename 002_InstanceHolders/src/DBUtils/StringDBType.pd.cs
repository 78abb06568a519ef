namespace DBUtils
{
    public enum StringDBType
    {
        ANSI = 0,
        Unicode = 1
    }
}
