namespace ZenviLor
{
    partial class frmMain
    {
    }
}
