namespace TorroTec.Common
{
    /// <summary>
    /// TDSRefId values of PRoll_TDSRef that the payroll code tests for by name.
    /// </summary>
    public enum TDSReference
    {
        HRA = 3,
        FBPWiithoutProf = 15
    }
}
