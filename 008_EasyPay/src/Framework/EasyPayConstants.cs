/// <summary>
/// Constants of the employee record models (m_Employee*). Each key holds its own name, so a value
/// written and read under one constant meets; the original texts are not part of this source.
/// </summary>
public static class EasyPayConstants
{
    /// <summary>Appended to the in-charge filter of the shift pattern query: no further condition.</summary>
    public const string EMP_INCHARGE = "";

    public static class DataConstants
    {
    }
}
