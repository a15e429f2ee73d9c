namespace belrato
{
    /// <summary>
    /// Links a history request to the TransID and symbol that its callbacks report.
    /// </summary>
    public interface IBC_HistoryRequest
    {
        void SetTransID(long TransID);
        long GetTransID();
        string GetReqSymb();
    }
}
