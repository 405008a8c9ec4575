namespace LanriRia
{
    // The names under which the callers use DRANODOR_Programm and DRANODORCrypt.
    public class DKS_Programm : DRANODOR_Programm
    {
    }

    public class DKSCrypt : DRANODORCrypt
    {
    }
}
