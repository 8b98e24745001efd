namespace TDS1920.Model.DAO
{
    /// <summary>The tax functions of 2019-20 that the pages call (checkpan): the 2016-17 TDSFunctions under this year's name.</summary>
    public class TDSFunctions : TDS1617.Model.DAO.TDSFunctions
    {
    }
}
